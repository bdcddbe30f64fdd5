// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using Microsoft.Xna.Framework.Graphics;

namespace EmptyKeys.UserInterface.Media
{
    public struct ColorW
    {
        public ColorW(int r, int g, int b)
        {
        }

        public ColorW(int r, int g, int b, int a)
        {
        }
    }

    public abstract class Brush
    {
    }

    public class SolidColorBrush : Brush
    {
        public SolidColorBrush(ColorW color)
        {
        }
    }

    public class FontFamily
    {
        public FontFamily(string familyName)
        {
        }
    }

    public enum FontStyle { Regular, Normal }

    public enum TextAlignment { Left }

    /// <summary>Wraps a SpriteFont and measures text with it.</summary>
    public class FontBase
    {
        private readonly SpriteFont _font;

        internal FontBase(SpriteFont font)
        {
            _font = font;
        }

        public int LineSpacing => _font.LineSpacing;

        public Size MeasureString(string text, float dpiScaleX, float dpiScaleY)
        {
            var size = _font.MeasureString(text);
            return new Size(size.X * dpiScaleX, size.Y * dpiScaleY);
        }
    }

    /// <summary>Wraps a Texture2D.</summary>
    public class TextureBase
    {
        internal readonly Texture2D Texture;

        internal TextureBase(Texture2D texture)
        {
            Texture = texture;
        }
    }
}

namespace EmptyKeys.UserInterface.Media.Imaging
{
    public class BitmapImage
    {
        public TextureBase Texture { get; set; }
        public int PixelWidth => Texture.Texture.Width;
        public int PixelHeight => Texture.Texture.Height;
    }
}
