/*
 * Supplies the data for the help window: instruction paragraphs taken from the game settings, plus
 * two fixed tables of key and action pairs, one for gameplay and one for the inventory. All three
 * lists are filled once in the constructor and exposed for a bound view to display. The window is
 * sized to three quarters of the viewport when it is created. It passes its IRogueWindow members
 * through to the base view model.
 */
using Nez;
using RogueCore;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using RogueData;
using System.Collections.ObjectModel;

namespace RogueUIData
{
    public class HelpWindow : RogueWindowBase, IHelpWindow
    {
        /// <summary>
        /// Each element is one non-empty line of the settings' instruction text, kept in order.
        /// </summary>
        private readonly ObservableCollection<string> _instructionParagraphs;
        /// <summary>
        /// Key is the key or gesture as shown to the player; Value is the action it performs.
        /// </summary>
        private readonly ObservableCollection<KeyValuePair<string, string>> _gameplayControls;
        private readonly ObservableCollection<KeyValuePair<string, string>> _inventoryControls;

        public HelpWindow() : base("BorderWindowTemplate")
        {
            _instructionParagraphs = new ObservableCollection<string>();
            _gameplayControls = new ObservableCollection<KeyValuePair<string, string>>();
            _inventoryControls = new ObservableCollection<KeyValuePair<string, string>>();

            // Size is fixed at construction, so a 1280 by 720 viewport gives 960 by 540, and later
            // viewport changes do not resize the window.
            Width = (int)(Core.graphicsDevice.Viewport.Width * 0.75f);
            Height = (int)(Core.graphicsDevice.Viewport.Height * 0.75f);

            var settings = Core.services.GetService<RogueSettings>();
            AddInstructionText(settings.Instructions);

            AddControls();
        }

        public IList<string> InstructionParagraphs { get { return _instructionParagraphs; } }

        public IList<KeyValuePair<string, string>> GameplayControls { get { return _gameplayControls; } }

        public IList<KeyValuePair<string, string>> InventoryControls { get { return _inventoryControls; } }

        private void AddInstructionText(string instructions)
        {
            // Null instructions leave the paragraph list empty instead of failing.
            if (instructions == null) { return; }
            
            // RemoveEmptyEntries drops blank lines, so "A\n\nB" yields two paragraphs, A and B.
            var paragraphs = instructions.Split(new[] { "\n" }, StringSplitOptions.RemoveEmptyEntries);
            foreach (var p in paragraphs)
            {
                _instructionParagraphs.Add(p);
            }
        }

        /// <summary>
        /// These entries are display text only and bind no keys, so they must be kept in step with
        /// the code that actually handles input.
        /// </summary>
        private void AddControls()
        {
            _gameplayControls.Add(new KeyValuePair<string, string>("Bump", "Melee attack"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Arrows or Numpad", "Move"));
            _gameplayControls.Add(new KeyValuePair<string, string>("5 or .", "Rest"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Numpad - or <", "Up"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Numpad + or >", "Down"));
            _gameplayControls.Add(new KeyValuePair<string, string>("F1 or ?", "Help"));
            _gameplayControls.Add(new KeyValuePair<string, string>("t", "Target/Ranged attack"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Tab", "Cycle through targets"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Space", "Pickup"));
            _gameplayControls.Add(new KeyValuePair<string, string>("i", "Open/Close inventory"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Escape", "Cancel"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Ctrl+s", "Save"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Ctrl+r", "Reset game"));
            _gameplayControls.Add(new KeyValuePair<string, string>("Ctrl+q", "Save and quit"));

            _inventoryControls.Add(new KeyValuePair<string, string>("e", "Equip/Unequip"));
            _inventoryControls.Add(new KeyValuePair<string, string>("d", "Drop"));
        }

        #region IRogueWindow Implementation

        /// <summary>
        /// Explicit members route the interface to the base view model's values, so IRogueWindow
        /// callers see the same state as the view.
        /// </summary>
        bool IRogueWindow.IsVisible => base.IsVisible;

        float IRogueWindow.Height => base.Height;

        float IRogueWindow.Width => base.Width;

        float IRogueWindow.Left { get => base.Left; set => base.Left = value; }

        float IRogueWindow.Top { get => base.Top; set => base.Top = value; }
        #endregion
    }
}
