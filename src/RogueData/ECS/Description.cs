/*
 * Supplies display names and texts for entities. Description stores optional overrides and derives
 * missing names from the entity name. The extension methods choose plural forms from the
 * Collectible quantity, treating an entity without Collectible as quantity 0 and so singular.
 * Plural texts have no derived fallback, unlike plural names.
 */
using MelriTec;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class Description : RogueComponent
    {
        private string _displayName;
        private string _pluralDisplayName;

        public string DisplayName
        {
            // On first read the name is derived as the entity name with underscores turned to
            // spaces, in title case, then cached. While there is no Entity it stays null and is
            // retried on the next read.
            get => _displayName ??= Entity?.Name.Replace('_',' ').ToTitleCase();
            set => _displayName = value;
        }

        public string DisplayText { get; set; }

        public string PluralDisplayName
        {
            get
            {
                var displayName = DisplayName;
                if (_pluralDisplayName == null && displayName == null)
                {
                    return null;
                }

                // Appends "s" to the display name and caches the result. The value is null only
                // while there is neither an override nor a display name.
                return _pluralDisplayName ?? (_pluralDisplayName = displayName + "s");
            }
            set => _pluralDisplayName = value;
        }

        public string PluralDisplayText { get; set; }
    }

    public static class DescriptionExtensions
    {
        public static string DisplayName(this IRogueEntity entity)
        {
            var description = entity.GetComponent<Description>();

            var quantity = entity.GetComponent<Collectible>()?.Quantity ?? 0;

            return quantity > 1 ? description.PluralDisplayName : description.DisplayName;
        }

        public static string DisplayText(this IRogueEntity entity)
        {
            var description = entity.GetComponent<Description>();
            
            var quantity = entity.GetComponent<Collectible>()?.Quantity ?? 0;

            return quantity > 1 ? description.PluralDisplayText : description.DisplayText;
        }

        public static string PluralDisplayName(this IRogueEntity entity)
        {
            var description = entity.GetComponent<Description>();
            return description.PluralDisplayName;
        }

        public static string PluralDisplayText(this IRogueEntity entity)
        {
            var description = entity.GetComponent<Description>();
            return description.PluralDisplayText;
        }

        public static string DisplayNameWithQuantity(this IRogueEntity entity)
        {
            var description = entity.GetComponent<Description>();

            var quantity = entity.GetComponent<Collectible>()?.Quantity ?? 0;

            string pluralText = string.Empty;
            // Shown for stacks above one and for negative quantities: 3 arrows reads "Arrows (3)",
            // while -1 reads "Arrow (-1)" because DisplayName stays singular for negatives.
            if (quantity > 1 || quantity < 0)
            {
                pluralText = $" ({quantity})";
            }

            return $"{entity.DisplayName()}{pluralText}";
        }
    }
}
