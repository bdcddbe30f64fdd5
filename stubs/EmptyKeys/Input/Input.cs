// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System;

namespace EmptyKeys.UserInterface.Input
{
    public class KeyEventArgs : RoutedEventArgs
    {
        public KeyCode Key { get; }
    }

    public enum KeyCode { D }

    [Flags]
    public enum ModifierKeys { Control = 1, Shift = 2 }

    /// <summary>No keys reach the UI, so no modifiers are reported.</summary>
    public static class Keyboard
    {
        public static ModifierKeys Modifiers => default;
    }
}
