/*
 * Maps keyboard keys onto logical game buttons and decides, once per frame, which button was
 * pressed. The constructor registers each button with its id, whether it ends a turn, and a key
 * test. The update hook of IUpdatableManager first refreshes every button's state, then records
 * the frame's button for GetInput, and only then raises the subscribers of pressed buttons, so
 * every subscriber sees the whole frame's state. GetButton looks a button up by its RogueInputs
 * number, the form that replays store.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Nez;

namespace RogueCore.Services
{
    /// <summary>
    /// The game's buttons, bound to the keys that the help window lists.
    /// </summary>
    public class Inputs : IUpdatableManager
    {
        /// <summary>
        /// Every Keys value, so Everything counts any key as a press, shift keys included.
        /// </summary>
        private static readonly Keys[] _allKeys = (Keys[])Enum.GetValues(typeof(Keys));

        /// <summary>
        /// Keyed by the numeric button id; Add throws on a duplicate id.
        /// </summary>
        private readonly Dictionary<int, ObservableButton> _buttons = new Dictionary<int, ObservableButton>();

        private ObservableButton _currentButton;

        public Inputs()
        {
            // The second argument marks the buttons whose press ends the player's turn: moves,
            // level changes, resting and pickup.
            Confirm = Add(RogueInputs.Confirm, false, () => Pressed(Keys.Enter));
            Cancel = Add(RogueInputs.Cancel, false, () => Pressed(Keys.Escape));
            North = Add(RogueInputs.North, true, () => Pressed(Keys.Up, Keys.NumPad8));
            South = Add(RogueInputs.South, true, () => Pressed(Keys.Down, Keys.NumPad2));
            East = Add(RogueInputs.East, true, () => Pressed(Keys.Right, Keys.NumPad6));
            West = Add(RogueInputs.West, true, () => Pressed(Keys.Left, Keys.NumPad4));
            NorthEast = Add(RogueInputs.NorthEast, true, () => Pressed(Keys.NumPad9));
            NorthWest = Add(RogueInputs.NorthWest, true, () => Pressed(Keys.NumPad7));
            SouthEast = Add(RogueInputs.SouthEast, true, () => Pressed(Keys.NumPad3));
            SouthWest = Add(RogueInputs.SouthWest, true, () => Pressed(Keys.NumPad1));
            // The shift flag must match exactly: '.' alone is Rest, shift with '.' is DownLevel,
            // and shift with ',' is UpLevel, so one key serves two buttons without both firing.
            UpLevel = Add(RogueInputs.UpLevel, true, () => Pressed(Keys.Subtract) || Pressed(Keys.OemComma, true));
            DownLevel = Add(RogueInputs.DownLevel, true, () => Pressed(Keys.Add) || Pressed(Keys.OemPeriod, true));
            Rest = Add(RogueInputs.Rest, true, () => Pressed(Keys.D5, Keys.NumPad5) || Pressed(Keys.OemPeriod, false));
            Pickup = Add(RogueInputs.Pickup, true, () => Pressed(Keys.Space));
            Drop = Add(RogueInputs.Drop, false, () => Pressed(Keys.D));
            Equip = Add(RogueInputs.Equip, false, () => Pressed(Keys.E));
            Inventory = Add(RogueInputs.Inventory, false, () => Pressed(Keys.I));
            Help = Add(RogueInputs.Help, false, () => Pressed(Keys.F1) || Pressed(Keys.OemQuestion, true));
            RangeAction = Add(RogueInputs.RangeAction, false, () => Pressed(Keys.T));
            RangeNext = Add(RogueInputs.RangeNext, false, () => Pressed(Keys.Tab));
            ZoomIn = Add(RogueInputs.ZoomIn, false, () => Pressed(Keys.PageUp));
            ZoomOut = Add(RogueInputs.ZoomOut, false, () => Pressed(Keys.PageDown));
            Everything = Add(RogueInputs.Everything, false, () => Pressed(_allKeys));
        }

        public ObservableButton Confirm { get; }
        public ObservableButton Cancel { get; }
        public ObservableButton North { get; }
        public ObservableButton South { get; }
        public ObservableButton East { get; }
        public ObservableButton West { get; }
        public ObservableButton NorthEast { get; }
        public ObservableButton NorthWest { get; }
        public ObservableButton SouthEast { get; }
        public ObservableButton SouthWest { get; }
        public ObservableButton UpLevel { get; }
        public ObservableButton DownLevel { get; }
        public ObservableButton Rest { get; }
        public ObservableButton Pickup { get; }
        public ObservableButton Drop { get; }
        public ObservableButton Equip { get; }
        public ObservableButton Inventory { get; }
        public ObservableButton Help { get; }
        public ObservableButton RangeAction { get; }
        public ObservableButton RangeNext { get; }
        public ObservableButton ZoomIn { get; }
        public ObservableButton ZoomOut { get; }

        /// <summary>
        /// Pressed on any key; it is never the frame's button.
        /// </summary>
        public ObservableButton Everything { get; }

        /// <summary>
        /// The button pressed this frame, or null.
        /// </summary>
        public ObservableButton GetInput()
        {
            return _currentButton;
        }

        public ObservableButton GetButton(int id)
        {
            // Throws KeyNotFoundException for an id that has no button.
            return _buttons[id];
        }

        void IUpdatableManager.update()
        {
            foreach (ObservableButton button in _buttons.Values)
            {
                button.Update();
            }

            // Everything is skipped so that a real button is chosen. If two buttons are pressed
            // together, the first in the dictionary's enumeration is taken, and the others are
            // still raised below.
            _currentButton = _buttons.Values.FirstOrDefault(b => b != Everything && b.IsPressed());

            foreach (ObservableButton button in _buttons.Values)
            {
                // Raised only after the loop above, so that IsPressed and GetInput already reflect
                // this frame; Everything is raised here too.
                button.Raise();
            }
        }

        private ObservableButton Add(RogueInputs id, bool countsAsNewTurn, Func<bool> isDown)
        {
            var button = new ObservableButton(id, countsAsNewTurn, isDown);
            _buttons.Add(button.Id, button);
            return button;
        }

        private static bool Pressed(params Keys[] keys)
        {
            // True if any of the given keys was pressed this frame; with no keys it is false.
            return keys.Any(Input.isKeyPressed);
        }

        /// <summary>
        /// For keys whose shifted sign means something else, e.g. '.' and '>'.
        /// </summary>
        private static bool Pressed(Keys key, bool shift)
        {
            return Input.isKeyPressed(key) && shift == (Input.isKeyDown(Keys.LeftShift) || Input.isKeyDown(Keys.RightShift));
        }
    }
}
