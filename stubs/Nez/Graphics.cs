// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Nez.Textures;

namespace Nez
{
    /// <summary>
    /// Holds only the batcher; Nez's Graphics also provides a one-pixel texture and a default
    /// bitmap font.
    /// </summary>
    public class Graphics
    {
        public static Graphics instance;
        public Batcher batcher;

        internal Graphics(GraphicsDevice device)
        {
            batcher = new Batcher(device);
        }
    }

    /// <summary>Draws through MonoGame's SpriteBatch with AlphaBlend and PointClamp.</summary>
    public class Batcher
    {
        readonly SpriteBatch _spriteBatch;
        readonly Texture2D _pixel;

        internal Batcher(GraphicsDevice device)
        {
            _spriteBatch = new SpriteBatch(device);
            _pixel = new Texture2D(device, 1, 1);
            _pixel.SetData(new[] { Color.White });
        }

        public void begin() => begin(Matrix.Identity);

        internal void begin(Matrix transformMatrix)
        {
            _spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp,
                DepthStencilState.None, RasterizerState.CullCounterClockwise, null, transformMatrix);
        }

        public void end() => _spriteBatch.End();

        public void draw(Subtexture subtexture, Vector2 position, Color color, float rotation, Vector2 origin,
            Vector2 scale, SpriteEffects effects, float layerDepth)
        {
            _spriteBatch.Draw(subtexture.texture2D, position, subtexture.sourceRect, color, rotation, origin, scale,
                effects, layerDepth);
        }

        public void drawRect(Rectangle rect, Color color) => drawRect(rect.X, rect.Y, rect.Width, rect.Height, color);

        public void drawRect(float x, float y, float width, float height, Color color)
        {
            _spriteBatch.Draw(_pixel, new Vector2(x, y), null, color, 0f, Vector2.Zero, new Vector2(width, height),
                SpriteEffects.None, 0f);
        }

        /// <summary>A frame of the given thickness inside the rectangle.</summary>
        public void drawHollowRect(Rectangle rect, Color color, float thickness = 1)
        {
            float x = rect.X, y = rect.Y, w = rect.Width, h = rect.Height;
            drawRect(x, y, w, thickness, color);
            drawRect(x, y + h - thickness, w, thickness, color);
            drawRect(x, y + thickness, thickness, h - 2 * thickness, color);
            drawRect(x + w - thickness, y + thickness, thickness, h - 2 * thickness, color);
        }
    }

    public abstract class Renderer
    {
        internal readonly int renderOrder;

        protected Renderer(int renderOrder)
        {
            this.renderOrder = renderOrder;
        }

        public abstract void render(Scene scene);

        /// <summary>Begins the shared batcher with the camera's world-to-screen matrix.</summary>
        protected virtual void beginRender(Camera cam)
        {
            Graphics.instance.batcher.begin(cam.transformMatrix);
        }

        protected virtual void endRender()
        {
            Graphics.instance.batcher.end();
        }
    }

    /// <summary>Draws the scene's Nez renderables; the game gives it none.</summary>
    public class DefaultRenderer : Renderer
    {
        public DefaultRenderer() : base(0)
        {
        }

        /// <summary>
        /// Nothing is drawn between begin and end here; Nez's DefaultRenderer draws every
        /// renderable component the camera can see.
        /// </summary>
        public override void render(Scene scene)
        {
            beginRender(scene.camera);
            endRender();
        }
    }

    /// <summary>
    /// Empty in this stub; Nez's Material carries the blend, sampler and depth-stencil states and
    /// the effect used when batching.
    /// </summary>
    public class Material
    {
    }

    public interface IRenderable
    {
        RectangleF bounds { get; }
        bool enabled { get; set; }
        float layerDepth { get; set; }
        int renderLayer { get; set; }
        Material material { get; set; }
        bool isVisible { get; }
        T getMaterial<T>() where T : Material;
        bool isVisibleFromCamera(Camera camera);
        void render(Graphics graphics, Camera camera);
        void debugRender(Graphics graphics);
    }
}
