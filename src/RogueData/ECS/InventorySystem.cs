/*
 * For each entity with an Inventory, tries to keep every item listed in FoundItemIds and logs a
 * message describing the outcome. When a found item replaces an existing one, the old item is
 * dropped. Ids that no longer resolve to an entity are skipped. The ResolveInventory hook then
 * receives all resolved found items and the subset that was kept, meaning added or replaced.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelriTec;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class InventorySystem : RogueUpdateSystem {
        public InventorySystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (Inventory)) {
        }

        protected override void Process(IRogueEntity entity) {
            Inventory inventory = entity.GetComponent<Inventory>();
            var keptItems = new List<IRogueEntity>();

            // WhereNotNull drops ids that no longer map to an entity; nothing in this method
            // clears FoundItemIds.
            List<IRogueEntity> foundItems = inventory.FoundItemIds.Select(id => id.TryGetEntity()).WhereNotNull().ToList();
            foreach (IRogueEntity foundItem in foundItems) {
                // Collectible supplies the pick-up verb for the Added message.
                Collectible collectible = foundItem.GetComponent<Collectible>();
                InventoryResult result = inventory.TryKeepFoundItem(foundItem);

                string foundDescription = foundItem.DisplayName().ToLowerInvariant();
                // Null when the result carries no existing item; only the Replaced message and the
                // two-item Skipped message use it.
                string existingDescription = result.ExistingItem?.DisplayText().ToLowerInvariant();

                var message = "";
                switch (result.Type) {
                    case InventoryResultType.Added:
                        message = $"{entity.DisplayName()} {collectible.PickUpDescription} {foundDescription}";
                        break;
                    case InventoryResultType.Replaced:
                        message = $"{entity.DisplayName()} replaces {existingDescription} with {foundDescription}";
                        break;
                    case InventoryResultType.Skipped:
                        // Skipped with no existing item means the item was ignored outright; with
                        // one, the item already held was preferred.
                        message = result.ExistingItem == null
                            ? $"{entity.DisplayName()} ignores {foundDescription}"
                            : $"{entity.DisplayName()} ignores {foundDescription} in favor of {existingDescription}";
                        break;
                    case InventoryResultType.Exists:
                        message = $"{entity.DisplayName()} already has {foundDescription}";
                        break;
                    case InventoryResultType.Full:
                        message = $"{entity.DisplayName()} has too much stuff and can't get {foundDescription}";
                        break;
                }

                entity.LogMessage(message);

                if (result.Type == InventoryResultType.Added || result.Type == InventoryResultType.Replaced)
                    keptItems.Add(foundItem);

                // The replaced item is dropped only after the message naming it has been logged.
                if (result.Type == InventoryResultType.Replaced)
                    inventory.DropItem(result.ExistingItem);
            }

            ResolveInventory(entity, foundItems, keptItems);
        }

        /// <summary>
        /// Empty hook for subclasses, public unlike the hooks of the other systems.
        /// </summary>
        public virtual void ResolveInventory(IRogueEntity entity, IEnumerable<IRogueEntity> foundItems, IEnumerable<IRogueEntity> keptItems) {
        }
    }
}
