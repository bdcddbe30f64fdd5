/*
 * Draws one subtexture per tile, with size and scale taken from the RogueSettings service at
 * construction. That service must be registered before any instance is created.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Nez;
using Nez.Textures;
using RogueCore;
using RogueData.Extensions;

namespace RogueData.ECS
{
    [SaveGameIgnore]
    public class RogueSpriteComponent : RogueRenderableComponent
    {
        private readonly Vector2 _scale;
        private readonly Color _background;
        private bool _isFlipped;

        public RogueSpriteComponent()
        {
            RogueSettings settings = Core.services.GetService<RogueSettings>();
            // The scale maps sprite pixels to tile pixels, so a 32-pixel tile with 16-pixel
            // sprites gives 2. The offset is half a tile by integer division, which is 16 in that
            // case.
            int offset = settings.TileSize / 2;
            float spriteScale = (float)settings.TileSize / settings.SpriteSize;
            _scale = new Vector2(spriteScale, spriteScale);
            _background = settings.BackgroundColor;
            Width = settings.TileSize;
            Height = settings.TileSize;
            // These are the bounds the base getter would build at world (0,0), where its cache
            // check would skip building them.
            Bounds = new RectangleF(0, 0, Width, Height);
            LocalOffset = new Vector2(offset, offset);
        }

        public Subtexture Subtexture { get; set; }
        public Vector2 LocalOffset { get; set; }
        public bool UseBackground { get; set; }

        public void FlipX(bool shouldFlip)
        {
            _isFlipped = shouldFlip;
        }

        /// <summary>
        /// Unlike the base version, a disabled sprite is never reported visible.
        /// </summary>
        public override bool isVisibleFromCamera(Camera camera)
        {
            IsVisible = IsEnabled && camera.bounds.intersects(Bounds);
            return IsVisible;
        }

        public override void render(Graphics graphics, Camera camera)
        {
            if (!IsEnabled || Color.A == 0) return;
            
            Vector2 worldPos = Entity.Position.ToWorldPosition();
            if (UseBackground)
            {
                graphics.batcher.drawRect(worldPos.X, worldPos.Y, Width, Height, _background);
            }
            SpriteEffects spriteEffects = _isFlipped ? SpriteEffects.FlipHorizontally : SpriteEffects.None;
            // Drawing at the tile corner plus half a tile, with the subtexture's center as origin,
            // centers the sprite on the tile. The background rectangle is drawn first so the
            // sprite covers it.
            graphics.batcher.draw(Subtexture, worldPos + LocalOffset, Color, 0f, Subtexture.center, _scale, spriteEffects, 0f);
        }
    }
}
