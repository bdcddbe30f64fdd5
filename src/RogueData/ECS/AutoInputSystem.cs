/*
 * Picks one move per pass for each entity with AutoInput by trying goals in a fixed priority order
 * and stopping at the first one that succeeds. If the entity stands on a downward exit, it takes
 * that exit. Otherwise it paths toward the nearest hated AI entity, then toward any down exit, and
 * finally tries a random direction. Every attempt goes through the shared ScreenInputManager, and
 * its HandleDirection result decides whether the later fallbacks run. The final result is written
 * to Game.IsNewTurn, so the turn advances only when some move was accepted.
 */
using System.Collections.Generic;
using System.Linq;
using RogueCore;
using RogueCore.Services;
using RogueData.Extensions;
using RogueData.Helpers;
using RogueData.Interfaces;
using RogueData.Maps;

namespace RogueData.ECS
{
    public class AutoInputSystem : RogueUpdateSystem {
        /// <summary>
        /// Taken from the Nez service registry at construction; InputSystem uses the same service,
        /// so automated moves pass through the same handling as key presses.
        /// </summary>
        private readonly ScreenInputManager _inputManager;

        private readonly PathfinderHelper _pathfinderHelper = new PathfinderHelper();

        public AutoInputSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (AutoInput)) {
            _inputManager = Nez.Core.services.GetService<ScreenInputManager>();
        }

        protected override void Process(IRogueEntity entity) {
            var hasMoved = false;

            #region handle level exit

            // Entities on the same tile as this one; the collectible step below reuses this list.
            var interactingEntities = entity.Position.GetEntities();
            var exitEntity = interactingEntities.FirstOrDefault(e => e.HasComponent<LevelExit>());
            if (exitEntity != null) {
                RogueDirections direction = exitEntity.GetComponent<LevelExit>().Direction;
                // An exit underfoot is taken only when it leads down; any other direction falls
                // through to the later steps.
                if (direction == RogueDirections.Down) {
                    hasMoved = _inputManager.HandleDirection(direction, entity);
                }
            }

            #endregion

            #region handle collectible input

            if (!hasMoved) {
                entity.GetEntitiesCanInteractWith(interactingEntities, InteractionTypes.Collectible).Any();
            }

            #endregion

            #region handle AI

            if (!hasMoved) {
                var ai = entity.GetComponent<AI>();
                if (ai != null) {
                    // Each Hates entry is matched by Identifier against every AI-bearing entity
                    // through IsRelatedTo.
                    var hates = ai.Hates.Select(t => t.Identifier);
                    List<IRogueEntity> enemies = entity.Game.EcsManager.GetComponentsOfType<AI>()
                        .Select(otherAi => otherAi.Entity)
                        .Where(e => hates.Any(t => e.IsRelatedTo(t)))
                        .OrderBy(e => entity.GetDistanceTo(e))
                        .ToList();

                    if (enemies.Any()) {
                        IRogueEntity enemy = enemies.First();
                        // The first tile of the path is the one stepped toward; an empty path
                        // means no route and leaves hasMoved false for the exit search.
                        IReadOnlyList<MapTile> path = _pathfinderHelper.AStarSearch(entity, enemy);

                        if (path.Any()) {
                            var direction = entity.GetDirectionTowards(path.First().Point);
                            hasMoved = _inputManager.HandleDirection(direction, entity);
                        }
                    }
                }
            }

            #endregion handle AI

            #region handle level exit

            if (!hasMoved) {
                // When several down exits exist, the one the ECS manager returns first is used.
                var downExit = entity.Game.EcsManager.GetComponentsOfType<LevelExit>().FirstOrDefault(le => le.Direction == RogueDirections.Down);
                if (downExit != null) {
                    IReadOnlyList<MapTile> path = _pathfinderHelper.AStarSearch(entity, downExit.Entity);
                    if (path.Any()) {
                        var direction = entity.GetDirectionTowards(path.First().Point);
                        hasMoved = _inputManager.HandleDirection(direction, entity);
                    }
                }
            }

            #endregion

            #region move randomly

            if (!hasMoved) {
                // Last resort, and HandleDirection may still reject it, leaving hasMoved false.
                RogueDirections direction = entity.GetRandomMoveDirection();
                hasMoved = _inputManager.HandleDirection(direction, entity);
            }

            #endregion

            // Written on every pass, so a pass with no accepted move clears an earlier true value.
            Game.IsNewTurn = hasMoved;
        }
    }
}
