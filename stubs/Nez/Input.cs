// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using Microsoft.Xna.Framework.Input;

namespace Nez
{
    public static class Input
    {
        static KeyboardState _previous;
        static KeyboardState _current;

        // Sampled once per frame by Core.Update; the state stays readable for the rest of the frame.
        internal static void update()
        {
            _previous = _current;
            _current = Keyboard.GetState();
        }

        internal static void reset()
        {
            _previous = default;
            _current = default;
        }

        public static bool isKeyPressed(Keys key) => _current.IsKeyDown(key) && !_previous.IsKeyDown(key);

        public static bool isKeyDown(Keys key) => _current.IsKeyDown(key);
    }
}
