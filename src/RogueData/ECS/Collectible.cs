/*
 * Marks an entity as a collectible stack with size, quantity and value, where TotalSize is Size
 * times Quantity. CanCollect is false when the target has no Collectible, and otherwise asks
 * whether the collector is related to the item's Identifier.
 */
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class Collectible : RogueComponent
    {
        public string Identifier { get; set; }
        public string PickUpDescription { get; set; }
        public bool IsUnique { get; set; }
        public int Size { get; set; }
        public int Quantity { get; set; }
        public int Value { get; set; }
        public int TotalSize => Size * Quantity;
    }

    public static class CollectibleExtensions
    {
        public static bool CanCollect(this IRogueEntity entity, IRogueEntity collectibleEntity)
        {
            var collectible = collectibleEntity.GetComponent<Collectible>();
            if (collectible == null)
            {
                return false;
            }

            return entity.IsRelatedTo(collectible.Identifier);
        }
    }
}
