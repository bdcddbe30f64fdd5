/*
 * A bordered window that shows a list of text lines, replaced as a whole through SetText, plus a
 * static helper that estimates the window size needed for given lines in the default font.
 */
using EmptyKeys.UserInterface;
using MelriTec;
using Microsoft.Xna.Framework;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace RogueUIData
{
    public class InfoWindow : RogueWindowBase, IRogueWindow
    {
        private readonly ObservableCollection<string> _lines = new ObservableCollection<string>();

        public InfoWindow() : base("BorderWindowTemplate") { }

        public IList<string> Lines { get { return _lines; } }

        public void SetText(IEnumerable<string> lines)
        {
            // Clearing first makes each call replace the previous text instead of appending to it.
            Lines.Clear();
            foreach (var line in lines)
            {
                Lines.Add(line);
            }
        }

        public static Vector2 GetTextSize(string text)
        {
            return GetTextSize(new[] { text });
        }

        public static Vector2 GetTextSize(IEnumerable<string> lines)
        {
            // No lines gives a zero size.
            if (lines.IsEmpty()) { return new Vector2(); }
            var font = FontManager.DefaultFont;
            var maxWidth = lines.Select(l => font.MeasureString(l, 1f, 1f).Width).Max();
            var height = lines.Count() * font.LineSpacing;
            int horizontalMargin = 35 * 2;
            int verticalMargin = 35 * 2;
            // Adds 35 pixels on each side; for example, two lines with line spacing 20 and a
            // widest line of 300 give 370 by 110.
            return new Vector2(maxWidth + horizontalMargin, height + verticalMargin);
        }

        #region IRogueWindow Implementation

        bool IRogueWindow.IsVisible => base.IsVisible;

        float IRogueWindow.Height => base.Height;

        float IRogueWindow.Width => base.Width;

        float IRogueWindow.Left { get => base.Left; set => base.Left = value; }

        float IRogueWindow.Top { get => base.Top; set => base.Top = value; }
        #endregion
    }
}
