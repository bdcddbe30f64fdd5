using System;
using System.Collections.Generic;
using System.Linq;
using MelriTec;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public static class InventoryExtensions
    {
        /// <summary>
        /// Equipped and unequipped items, as a copy, so items can be dropped while looping.
        /// </summary>
        public static IEnumerable<IRogueEntity> GetItems(this Inventory inventory)
        {
            return inventory.GetAllItemIds().Select(id => id.TryGetEntity()).WhereNotNull().ToList();
        }

        public static IEnumerable<IRogueEntity> GetItemsWithComponent<T>(this Inventory inventory) where T : class, IRogueComponent
        {
            return inventory.GetItems().Where(i => i.HasComponent<T>());
        }

        /// <summary>
        /// Equipped items related to the type; "all" matches every one.
        /// </summary>
        public static IEnumerable<IRogueEntity> GetEquippedItemsByType(this Inventory inventory, string type)
        {
            return inventory.EquippedItemIds.Where(id => id != Guid.Empty)
                .Select(id => id.TryGetEntity())
                .WhereNotNull()
                .Where(i => i.IsRelatedTo(type))
                .ToList();
        }

        /// <summary>
        /// Takes one found item off the found list and says what became of it. A unique item
        /// already owned is not kept; a collectible owned under the same name adds its quantity
        /// to that stack and is removed; an auto-equipped item that takes an occupied slot reports
        /// the item it replaces.
        /// </summary>
        public static InventoryResult TryKeepFoundItem(this Inventory inventory, IRogueEntity item)
        {
            var result = new InventoryResult();
            var collectible = item.GetComponent<Collectible>();
            var ownedItem = inventory.GetItems().FirstOrDefault(i => i.Name == item.Name);
            var ownedCollectible = ownedItem?.GetComponent<Collectible>();

            if (collectible != null && collectible.IsUnique && ownedItem != null)
            {
                result.Type = InventoryResultType.Exists;
            }
            else if (collectible != null && ownedCollectible != null)
            {
                ownedCollectible.Quantity += collectible.Quantity;
                item.Remove();
                result.Type = InventoryResultType.Added;
            }
            else
            {
                var replacedItem = GetItemToReplace(inventory, item);
                if (inventory.TryKeepItem(item))
                {
                    result.Type = replacedItem == null ? InventoryResultType.Added : InventoryResultType.Replaced;
                    result.ExistingItem = replacedItem;
                }
                else
                {
                    result.Type = InventoryResultType.Full;
                }
            }

            inventory.RemoveFoundItem(item);
            return result;
        }

        public static bool IsInInventory(this IRogueEntity owner, IRogueEntity item)
        {
            return owner.GetComponent<Inventory>()?.GetAllItemIds().Contains(item.Id) == true;
        }

        /// <summary>
        /// Equipped items whose taxonomy is under "weapon.ranged".
        /// </summary>
        public static IEnumerable<IRogueEntity> EquippedRangedWeapons(this IRogueEntity entity)
        {
            return entity.GetComponent<Inventory>()?.GetEquippedItemsByType(EntityType.Weapon + ".ranged")
                   ?? Enumerable.Empty<IRogueEntity>();
        }

        /// <summary>
        /// One line per attribute modifier of the item, with the viewer's value before and after,
        /// e.g. "Attack: +2 (5 -> 7)".
        /// </summary>
        public static IEnumerable<string> GetAttributeDescriptions(this IRogueEntity viewer, IRogueEntity item)
        {
            var attributes = viewer.GetComponent<Attributes>();
            var descriptions = new List<string>();
            foreach (var modifier in item.GetComponents<AttributeModifier>(false))
            {
                var isPercentage = modifier.ModificationType == ValueModificationType.Percentage;
                var line = $"{modifier.Type}: " + (isPercentage ? $"x{modifier.Value}" : modifier.Value.ToString("+0.##;-0.##"));
                if (attributes != null)
                {
                    var value = attributes.GetAttributeValueForType(modifier.Type);
                    var newValue = isPercentage ? value * modifier.Value : value + modifier.Value;
                    line += $" ({value} -> {(int)Math.Round(newValue)})";
                }
                descriptions.Add(line);
            }
            return descriptions;
        }

        /// <summary>
        /// The equipped item that auto-equipping this item would push out of its slot: the one in
        /// its first slot when none of its slots is free.
        /// </summary>
        private static IRogueEntity GetItemToReplace(Inventory inventory, IRogueEntity item)
        {
            var equippable = item.GetComponent<Equippable>();
            if (!inventory.AutoEquip || equippable == null || equippable.EquippableSlots.Any(inventory.IsEquippedSlotAvailable))
                return null;

            var slot = equippable.EquippableSlots.First();
            return inventory.EquippedItemSlots.Contains(slot)
                ? inventory.GetEquippedItemsByType(EntityType.All).FirstOrDefault(i => inventory.GetSlotUsedByItem(i) == slot)
                : null;
        }
    }
}
