// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System.Collections.Generic;
using EmptyKeys.UserInterface.Media;
using Microsoft.Xna.Framework.Graphics;

namespace EmptyKeys.UserInterface
{
    public class Engine
    {
        public static Engine Instance { get; private set; }

        public Renderers.Renderer Renderer { get; } = new Renderers.Renderer();

        internal GraphicsDevice GraphicsDevice;

        protected Engine()
        {
            Instance = this;
        }
    }

    public class MonoGameEngine : Engine
    {
        public MonoGameEngine(GraphicsDevice graphicsDevice, int nativeScreenWidth, int nativeScreenHeight)
        {
            GraphicsDevice = graphicsDevice;
        }
    }

    public class FontManager
    {
        public static FontManager Instance { get; } = new FontManager();

        public static FontBase DefaultFont { get; set; }

        // (family, size, style) -> asset name; nothing is loaded.
        private readonly Dictionary<(string, float, FontStyle), string> _fonts = new Dictionary<(string, float, FontStyle), string>();

        public void AddFont(string familyName, float size, FontStyle style, string assetName)
        {
            _fonts[(familyName, size, style)] = assetName;
        }
    }
}
