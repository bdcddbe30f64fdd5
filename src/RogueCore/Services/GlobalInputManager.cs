/*
 * Polls global keyboard shortcuts on each update and turns them into IRogueMain calls: quit,
 * cancel, load, replay, new game, save, restart and camera zoom. Settings and the Inputs bindings
 * come from Nez's Core.services in the constructor, so both must be registered before this manager
 * is created. Quit and cancel run before the pause check and still respond while paused; the rest
 * are skipped until the game resumes. Each action is gated on GameState, and several also need
 * Control held.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Nez;
using RogueData.Interfaces;
using System.Collections.Generic;

namespace RogueCore.Services
{
    /// <summary>
    /// Represents a manager for global inputs.
    /// </summary>
    public class GlobalInputManager : IUpdatableManager
    {
        private readonly IRogueMain _main;
        private readonly RogueSettings _settings;
        /// <summary>
        /// Per-button toggle for RegisterDebugButton: true means the next press runs the return
        /// action.
        /// </summary>
        private readonly Dictionary<ObservableButton, bool> _debugState = new Dictionary<ObservableButton, bool>();
        private readonly Inputs _inputs;
        
        public GlobalInputManager(IRogueMain main)
        {
            _main = main;
            _settings = Core.services.GetService<RogueSettings>();
            _inputs = Core.services.GetService<Inputs>();
        }

        void IUpdatableManager.update()
        {
            CheckForQuit();
            CheckForCancel();

            // Everything below stays inactive while paused.
            if (_main.IsGamePaused)
            {
                return;
            }

            CheckForLoad();
            CheckForReplay();
            CheckForNewGame();
            CheckForSave();
            // R alone loads a replay on the title screen, while Ctrl+R restarts elsewhere;
            // CheckForReset returns early on the title, so the two never fire together.
            CheckForReset();
            CheckForZoom();
        }

        private void CheckForLoad()
        {
            if (_main.GameState == GameState.Title && Input.isKeyPressed(Keys.L))
            {
                _main.LoadGame();
            }
        }

        private void CheckForReplay()
        {
            if (_main.GameState == GameState.Title && Input.isKeyPressed(Keys.R))
            {
                _main.LoadReplay();
            }
        }

        private void CheckForSave()
        {
            if ( Input.isKeyPressed(Keys.S) && IsControlDown() && _main.GameState == GameState.Gameplay)
            {
                _main.SaveGame();
            }
        }

        private void CheckForQuit()
        {
            if ( Input.isKeyPressed(Keys.Q))
            {
                // Outside gameplay Q quits at once; during gameplay it needs Control and saves
                // before quitting.
                if (_main.GameState != GameState.Gameplay || IsControlDown())
                {
                    if (_main.GameState == GameState.Gameplay)
                    {
                        _main.SaveGame();
                    }

                    _main.Quit();
                }
            }
        }

        private void CheckForNewGame()
        {
            if ( Input.isKeyPressed(Keys.N))
            {
                if (_main.GameState == GameState.Title || _main.GameState == GameState.GameOver)
                {
                    _main.NewGame();
                }
            }
        }

        private void CheckForReset()
        {
            if (_main.GameState == GameState.Title)
            {
                return;
            }

            if (Input.isKeyPressed(Keys.R) && IsControlDown())
            {
                _main.NewGame();
            }
        }

        private void CheckForZoom()
        {
            if (_main.GameState == GameState.Gameplay)
            {
                if (_inputs.ZoomIn.IsPressed())
                {
                    _main.Game.Camera.zoomIn(0.25f);
                    // Returning here lets only one zoom step of 0.25 apply per update when both
                    // keys are pressed.
                    return;
                }

                if (_inputs.ZoomOut.IsPressed())
                {
                    _main.Game.Camera.zoomOut(0.25f);
                }
            }
        }

        private void CheckForCancel()
        {
            if (_main.GameState == GameState.Gameplay && _inputs.Cancel.IsPressed())
            {
                _main.Game.Cancel();
                return;
            }

            // Inventory or Help presses cancel in any game state, and since this runs before the
            // pause check, also while paused.
            if (_inputs.Inventory.IsPressed() || _inputs.Help.IsPressed())
            {
                _main.Game.Cancel();
            }
        }
        
        private bool IsControlDown() => Input.isKeyDown(Keys.LeftControl) || Input.isKeyDown(Keys.RightControl);

        /// <summary>
        /// The first press runs debugAction and the next runs returnAction, alternating; with a
        /// null returnAction, debugAction runs on every press. Registering the same button twice
        /// throws from Dictionary.Add.
        /// </summary>
        private void RegisterDebugButton(ObservableButton button, Action debugAction, Action returnAction)
        {
            _debugState.Add(button, false);
            button.Subscribe(() => {
                var returnToNormal = _debugState[button];
                if (returnToNormal && returnAction != null)
                {
                    returnAction();
                }
                else
                {
                    debugAction();
                }

                _debugState[button] = !returnToNormal;
            });
        }
    }
}
