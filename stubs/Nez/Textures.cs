// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Nez.Textures
{
    public class Subtexture
    {
        public Texture2D texture2D;
        public Rectangle sourceRect;
        public Vector2 center;

        public Subtexture(Texture2D texture) : this(texture, texture.Bounds)
        {
        }

        internal Subtexture(Texture2D texture, Rectangle sourceRect)
        {
            texture2D = texture;
            this.sourceRect = sourceRect;
            center = new Vector2(sourceRect.Width / 2f, sourceRect.Height / 2f);
        }
    }
}

namespace Nez.TextureAtlases
{
    using Nez.Textures;

    public class TextureAtlas
    {
        public List<string> regionNames = new List<string>();
        readonly Texture2D _fallback;

        /// <summary>The content placeholder: no named regions, and every region is the whole white square.</summary>
        internal TextureAtlas(Texture2D fallback)
        {
            _fallback = fallback;
        }

        public Subtexture getSubtexture(string name) => new Subtexture(_fallback);
    }
}
