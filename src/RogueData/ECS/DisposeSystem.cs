/*
 * Tears down entities marked with Dispose during cleanup. It drops a non-player's inventory items,
 * keeps the level's pathfinding walls in step, and destroys the entity. Destruction of exploding
 * entities and the wall update are deferred to a zero-delay Nez timer, so they run after the
 * current pass.
 */
using System.Linq;
using MelriTec;
using Nez;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueData.Maps;

namespace RogueData.ECS
{
    public class DisposeSystem : RogueCleanupSystem {
        public DisposeSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (Dispose)) {
        }

        protected override void Process(IRogueEntity entity) {
            var destroy = true;

            if (entity.HasComponent<ExplosionEffect>(false)) {
                destroy = false;
                // Deferred, so the exploding entity outlives this pass; the IsEnabled check skips
                // Destroy if the entity was disabled in the meantime.
                Core.schedule(0.0f, timer => {
                    if (entity.IsEnabled)
                        entity.Destroy();
                });
            }

            if (entity.IsBlockingEnvironment()) {
                Core.schedule(0.0f, timer => {
                    // Runs after this entity is gone, so the tile remains a wall only while
                    // another blocking entity still occupies it.
                    var tilesInPosition = entity.Position.GetEntities().Where(e => e.IsBlockingEnvironment());
                    if (tilesInPosition.IsEmpty())
                        Game.CurrentLevel.Pathfinder.walls.Remove(entity.Position);
                });
            }

            if (!entity.IsPlayer()) {
                var inventory = entity.GetComponent<Inventory>();
                if (inventory != null) {
                    // Items are dropped here, before the entity is destroyed at the end of this
                    // method.
                    foreach (IRogueEntity inventoryEntity in inventory.GetItems())
                        inventory.DropItem(inventoryEntity);
                }
            }

            if (destroy)
                entity.Destroy();
        }
    }
}
