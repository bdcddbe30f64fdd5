/*
 * Reads one button per pass for each keyboard-controlled entity and records it for replay. It
 * passes the button to ScreenInputManager and falls back to ResolveInput if that rejects it. A new
 * turn starts only when the input is accepted and the button counts as a turn, and this also
 * increments the player's action count.
 */
using System;
using Microsoft.Xna.Framework.Input;
using RogueCore;
using RogueCore.Services;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class InputSystem : RogueUpdateSystem {
        private readonly Inputs _inputs;

        private readonly ScreenInputManager _inputManager;

        private ObservableButton _lastButton;

        public InputSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (KeyboardInput)) {
            _inputs = Nez.Core.services.GetService<Inputs>();
            _inputManager = Nez.Core.services.GetService<ScreenInputManager>();
        }

        protected override void Process(IRogueEntity entity) {
            if (Game.IsReplay)
                return;

            if (Nez.Console.DebugConsole.instance.isOpen)
                return;

            // Cleared only after the replay and console checks, so those early returns keep the
            // previous value.
            Game.IsNewTurn = false;

            bool validInput;

            ObservableButton button = _inputs.GetInput();
            // The same button twice in a row is ignored and _lastButton is reset, so a button
            // reported on every pass acts only on every other pass.
            if (button == null || button == _lastButton) {
                _lastButton = null;
                return;
            }

            _lastButton = button;

            // Recorded before it is handled, so rejected inputs are also part of the replay.
            Game.RecordInput(button.Id);

            validInput = _inputManager.HandleButton(button, _inputs, entity);

            if (!validInput)
                validInput = ResolveInput(entity);

            if (validInput && button.CountsAsNewTurn) {
                Game.IsNewTurn = true;
                // The count goes on Game.Player, whichever entity is being processed.
                Game.Player.GetComponent<Player>().NumActions++;
            }
        }

        protected virtual bool ResolveInput(IRogueEntity entity) {
            return false;
        }
    }
}
