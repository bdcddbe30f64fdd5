/*
 * Base for components drawn by Nez's renderer, with subclasses supplying render. It implements
 * IRenderable through explicit members hidden from JSON, mapping renderLayer to the RenderLayer
 * enum and enabled to IsEnabled. Camera culling tests a world-space rectangle built from the
 * entity's position and the component's Width and Height.
 */
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using Nez;
using RogueCore;
using RogueData.Extensions;

namespace RogueData.ECS
{
    public abstract class RogueRenderableComponent : RogueComponent, IRenderable
    {
        private Vector2 _lastPosition;
        private RectangleF _bounds;

        public abstract void render(Graphics graphics, Camera camera);

        protected RogueRenderableComponent()
        {
            Color = Color.HotPink;
            RenderLayer = RenderLayer.Overlay;
        }

        public RenderLayer RenderLayer { get; set; }
        public bool IsVisible { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public Color Color { get; set; }

        /// <summary>
        /// The rectangle is cached and rebuilt only when the world position differs from the last
        /// one seen, so a Width or Height change appears only after the next move. Because
        /// _lastPosition starts at zero, an entity first seen at world (0,0) keeps whatever bounds
        /// are already stored.
        /// </summary>
        protected RectangleF Bounds
        {
            get
            {
                Vector2 worldPos = Entity.Position.ToWorldPosition();
                if (worldPos != _lastPosition)
                {
                    _lastPosition = worldPos;
                    _bounds = new RectangleF(worldPos.X, worldPos.Y, Width, Height);
                }
                return _bounds;
            }
            set => _bounds = value;
        }

        public virtual bool isVisibleFromCamera(Camera camera)
        {
            IsVisible = camera.bounds.intersects(Bounds);
            return IsVisible;
        }

        #region IRenderable
        
        [JsonIgnore]
        int IRenderable.renderLayer
        {
            get => (int)RenderLayer;
            set => RenderLayer = (RenderLayer)value;
        }
        [JsonIgnore]
        bool IRenderable.enabled
        {
            get => IsEnabled;
            set => IsEnabled = value;
        }

        [JsonIgnore] 
        float IRenderable.layerDepth { get; set; }
        [JsonIgnore]
        Material IRenderable.material { get; set; }
        [JsonIgnore]
        bool IRenderable.isVisible => IsVisible;
        [JsonIgnore]
        RectangleF IRenderable.bounds => Bounds;
        
        void IRenderable.debugRender(Graphics graphics)
        {
        }

        T IRenderable.getMaterial<T>()
        {
            return default(T);
        }
        
        #endregion
    }
}
