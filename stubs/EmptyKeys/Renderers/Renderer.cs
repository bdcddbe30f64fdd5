// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using EmptyKeys.UserInterface.Media;
using Microsoft.Xna.Framework.Graphics;

namespace EmptyKeys.UserInterface.Renderers
{
    /// <summary>Wraps MonoGame fonts and textures; draws nothing.</summary>
    public class Renderer
    {
        public FontBase CreateFont(SpriteFont nativeFont) => new FontBase(nativeFont);

        public TextureBase CreateTexture(Texture2D nativeTexture) => new TextureBase(nativeTexture);
    }
}
