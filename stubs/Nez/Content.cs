// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Nez.TextureAtlases;

namespace Nez
{
    /// <summary>
    /// Loads .xnb assets as usual; an asset with no .xnb under the content root loads as a blank
    /// placeholder: a white square texture, a font of blank glyphs that measures text, or an atlas
    /// whose every region is the white square.
    /// </summary>
    internal class NezContentManager : ContentManager
    {
        const int SquareSize = 16;

        readonly Dictionary<string, object> _placeholders = new Dictionary<string, object>();
        Texture2D _whiteSquare;

        public NezContentManager(IServiceProvider serviceProvider, string rootDirectory)
            : base(serviceProvider, rootDirectory)
        {
        }

        public override T Load<T>(string assetName)
        {
            var file = Path.Combine(AppContext.BaseDirectory, RootDirectory, assetName.Replace('\\', '/') + ".xnb");
            if (File.Exists(file))
                return base.Load<T>(assetName);

            var key = typeof(T).FullName + "|" + assetName;
            if (_placeholders.TryGetValue(key, out var cached))
                return (T)cached;

            object placeholder;
            if (typeof(T) == typeof(Texture2D))
                placeholder = whiteSquare;
            else if (typeof(T) == typeof(SpriteFont))
                placeholder = blankFont(assetName);
            else if (typeof(T) == typeof(TextureAtlas))
                placeholder = new TextureAtlas(whiteSquare);
            else
                return base.Load<T>(assetName);

            _placeholders[key] = placeholder;
            return (T)placeholder;
        }

        GraphicsDevice device => ((IGraphicsDeviceService)ServiceProvider.GetService(typeof(IGraphicsDeviceService))).GraphicsDevice;

        Texture2D whiteSquare
        {
            get
            {
                if (_whiteSquare == null)
                {
                    _whiteSquare = new Texture2D(device, SquareSize, SquareSize);
                    var pixels = new Color[SquareSize * SquareSize];
                    Array.Fill(pixels, Color.White);
                    _whiteSquare.SetData(pixels);
                }
                return _whiteSquare;
            }
        }

        /// <summary>Printable ASCII glyphs of one blank pixel, sized from a point size in the name ("Font_12_Regular").</summary>
        SpriteFont blankFont(string assetName)
        {
            var size = 12;
            foreach (var part in assetName.Split('_', '/', '\\'))
                if (int.TryParse(part, out var parsed) && parsed > 0)
                {
                    size = parsed;
                    break;
                }

            var glyphWidth = (int)Math.Ceiling(size * 0.6);
            var lineHeight = (int)Math.Ceiling(size * 4 / 3.0);

            var texture = new Texture2D(device, 1, 1);
            texture.SetData(new[] { Color.Transparent });

            var glyphBounds = new List<Rectangle>();
            var cropping = new List<Rectangle>();
            var characters = new List<char>();
            var kerning = new List<Vector3>();
            for (var c = ' '; c <= '~'; c++)
            {
                glyphBounds.Add(new Rectangle(0, 0, 1, 1));
                cropping.Add(new Rectangle(0, 0, glyphWidth, lineHeight));
                characters.Add(c);
                kerning.Add(new Vector3(0, glyphWidth, 0));
            }

            return new SpriteFont(texture, glyphBounds, cropping, characters, lineHeight, 0f, kerning, '?');
        }
    }
}
