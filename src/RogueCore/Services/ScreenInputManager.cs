/*
 * Turns one pressed button into a player action for an entity by trying handlers in a fixed order
 * and stopping at the first one that reports the button as handled. Handlers act by opening a
 * window and pausing the game, by adding or flagging Movement and Targeting components, or by
 * calling the game, and most actions charge the entity's move cost through SetTimeUnits. The
 * button's direction is resolved through the Inputs and RogueSettings services, so diagonal
 * buttons only count when the settings allow them. Targeting input only has an effect while a
 * PlayerTargetingSystem is registered.
 */
using Microsoft.Xna.Framework;
using RogueCore.Systems;
using RogueData;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueData.Services;
using System;
using System.Linq;
using Nez;
using EnumsNET;

namespace RogueCore.Services
{
    public class ScreenInputManager
    {
        /// <summary>
        /// Game used for settings, level changes, time units, cancelling and pausing.
        /// </summary>
        private readonly IRogueGame _game;

        public ScreenInputManager(IRogueGame game)
        {
            _game = game;
        }

        public bool HandleButton(ObservableButton button, Inputs inputs, IRogueEntity entity)
        {
            // The || chain short-circuits, so order sets priority: a button bound to several
            // inputs triggers only the first handler that returns true. The leading false has no
            // effect, and GetDirectionFromButton only runs when Inventory and Help both returned
            // false.
            return false ||
                HandleInventory(button, inputs) ||
                HandleHelp(button, inputs) ||
                HandleDirection(GetDirectionFromButton(button), entity) ||
                HandleCancel(button, inputs) ||
                HandleRest(button, inputs, entity) ||
                HandlePickup(button, inputs, entity) ||
                HandleRangeAction(button, inputs, entity) ||
                HandleRangeNext(button, inputs, entity);
        }

        private bool HandleInventory(ObservableButton button, Inputs inputs)
        {
            // ShowWindow is reached only after the button matches, so a non-matching button never
            // opens or pauses anything.
            return button.Equals(inputs.Inventory) && ShowWindow(Core.services.GetService<IInventoryWindow>());
        }

        private bool HandleHelp(ObservableButton button, Inputs inputs)
        {
            // Help is checked only when the UseHelp setting is on; otherwise the button falls
            // through to the later handlers.
            return _game.Settings.UseHelp && button.Equals(inputs.Help) && ShowWindow(Core.services.GetService<IHelpWindow>());
        }

        /// <summary>
        /// Returns true only when a level change or a step spends time. Redirecting an active
        /// target leaves the result false, so HandleButton then goes on to Cancel, Rest and the
        /// other handlers.
        /// </summary>
        public bool HandleDirection(RogueDirections direction, IRogueEntity entity)
        {
            bool result = false;
            if (direction != RogueDirections.None)
            {
                Targeting targeting = entity.GetComponent<Targeting>();
                // While targeting is active, direction buttons move the target cursor instead of
                // the entity, and no time is charged.
                if (targeting != null && _game.EcsManager.HasSystem<PlayerTargetingSystem>())
                {
                    targeting.MoveTarget = direction;
                }
                else if (RogueDirections.UpDown.HasAnyFlags(direction))
                {
                    // Looks for a LevelExit on an environment entity at the entity's tile whose
                    // direction matches. SingleOrDefault throws if two such exits match and yields
                    // null if none do, in which case nothing happens and false is returned.
                    LevelExit exit = (from e in entity.Position.GetEntities(EntityType.Environment)
                                    from levelExit in e.GetComponents<LevelExit>(false)
                                          where direction.Equals(levelExit.Direction)
                                          select levelExit).SingleOrDefault();
                    if (exit != null)
                    {
                        _game.UpdateLevel(exit);
                        _game.SetTimeUnits(entity.GetMoveCost());
                        result = true;
                    }
                }
                else
                {

                    // The step is only accepted if it stays inside the current map. An off-map
                    // step returns false and costs no time.
                    Point targetPosition = entity.Position + direction.GetPositionOffset(1);
                    if (targetPosition.X >= 0 && targetPosition.Y >= 0 && targetPosition.X < _game.CurrentLevel.Map.Width && targetPosition.Y < _game.CurrentLevel.Map.Height)
                    {
                        // Only the intended direction is recorded here, while the turn cost is
                        // charged right away.
                        entity.AddComponent(
                            new Movement
                            {
                                Direction = direction
                            });
                        _game.SetTimeUnits(entity.GetMoveCost());
                        result = true;
                    }
                }
            }
            return result;
        }

        private bool HandleCancel(ObservableButton button, Inputs inputs)
        {
            if(!button.Equals(inputs.Cancel))
            {
                return false;
            }
            // Cancel always counts as handled, whatever the game does with it.
            _game.Cancel();
            return true;
        }

        private bool HandleRest(ObservableButton button, Inputs inputs, IRogueEntity entity)
        {
            if (!button.Equals(inputs.Rest))
            {
                return false;
            }
            // Resting spends one move cost and does nothing else, so the turn passes in place.
            entity.Game.SetTimeUnits(entity.GetMoveCost());
            return true;
        }

        private bool HandlePickup(ObservableButton button, Inputs inputs, IRogueEntity entity)
        {
            if (!button.Equals(inputs.Pickup))
            {
                return false;
            }
            bool handled = false;

            var inventory = entity.GetComponent<Inventory>();
            if (inventory != null)
            {
                // Every collectible at the entity's tile is taken in one action for a single move
                // cost. An empty tile, or an entity with no Inventory, returns false and spends no
                // time.
                var localItems = entity.Position.GetEntities(InteractionTypes.Collectible);
                if (localItems.Any())
                {
                    foreach (var item in localItems)
                    {
                        inventory.AddFoundItem(item);
                    }
                    entity.Game.SetTimeUnits(entity.GetMoveCost());
                    handled = true;
                }
            }
            return handled;
        }

        private bool HandleRangeAction(ObservableButton button, Inputs inputs, IRogueEntity entity)
        {
            if(!button.Equals(inputs.RangeAction))
            {
                return false;
            }
            // Without the targeting system, the button is left for the next handler.
            if (!entity.Game.EcsManager.HasSystem<PlayerTargetingSystem>())
            {
                return false;
            }
            // The button toggles targeting: the first press adds a Targeting component, and a
            // second press only sets CancelTargeting, leaving the component in place.
            Targeting targeting = entity.GetComponent<Targeting>();
            if(targeting == null)
            {
                entity.AddComponent(new Targeting());
            }
            else
            {
                // cancel targeting
                targeting.CancelTargeting = true;
            }
            return true;
        }

        private bool HandleRangeNext(ObservableButton button, Inputs inputs, IRogueEntity entity)
        {
            if (!button.Equals(inputs.RangeNext))
            {
                return false;
            }
            if (!entity.Game.EcsManager.HasSystem<PlayerTargetingSystem>())
            {
                return false;
            }
            Targeting targeting = entity.GetComponent<Targeting>();
            if (targeting != null)
            {
                targeting.TargetNextEntity = true;
            }
            // Cycling targets only counts as handled while targeting is active.
            return targeting != null;
        }

        private RogueDirections GetDirectionFromButton(ObservableButton button)
        {
            // Direction flags are combined. For example, with diagonals allowed, NorthWest sets
            // West in the first block and North in the second, giving West|North. With diagonals
            // off, the same button matches nothing and None is returned.
            var direction = RogueDirections.None;
            bool allowDiagonal = Core.services.GetService<RogueSettings>().AllowDiagonalMovement;
            var inputs = Core.services.GetService<Inputs>();
            if (button.Equals(inputs.West) || (allowDiagonal && button.Equals(inputs.NorthWest)) || (allowDiagonal && button.Equals(inputs.SouthWest)))
            {
                direction |= RogueDirections.West;
            }
            else if (button.Equals(inputs.East) || (allowDiagonal && button.Equals(inputs.NorthEast)) || (allowDiagonal && button.Equals(inputs.SouthEast)))
            {
                direction |= RogueDirections.East;
            }

            if (button.Equals(inputs.North) || (allowDiagonal && button.Equals(inputs.NorthWest)) || (allowDiagonal && button.Equals(inputs.NorthEast)))
            {
                direction |= RogueDirections.North;
            }
            else if (button.Equals(inputs.South) || (allowDiagonal && button.Equals(inputs.SouthWest)) || (allowDiagonal && button.Equals(inputs.SouthEast)))
            {
                direction |= RogueDirections.South;
            }
            // Up and Down are tested on their own and are not exclusive with the horizontal
            // checks.
            if (button.Equals(inputs.UpLevel))
            {
                direction |= RogueDirections.Up;
            }
            if (button.Equals(inputs.DownLevel))
            {
                direction |= RogueDirections.Down;
            }
            if (direction.HasAnyFlags(RogueDirections.BasicDirections))
            {
                direction.RemoveFlags(RogueDirections.None);
            }
            return direction;
        }

        /// <summary>
        /// A missing window service returns false, so the button can still reach later handlers.
        /// Showing a window always pauses the game.
        /// </summary>
        private bool ShowWindow(IRogueWindow window)
        {
            bool result = false;
            if(window != null)
            {
                window.CenterAndShow();
                _game.IsPaused = true;
                result = true;
            }
            return result;
        }
    }
}
