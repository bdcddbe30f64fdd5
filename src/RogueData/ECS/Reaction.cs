/*
 * Draws a reaction icon one tile in size above its entity. The constructor reads the tile and
 * sprite sizes from the registered RogueSettings. Initialize fetches the texture for Type, so Type
 * must be set before it runs, and render draws only while the bubble is enabled.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Nez;
using Nez.Textures;
using RogueCore;
using RogueCore.Factories;
using RogueData.Extensions;

namespace RogueData.ECS
{
    /// <summary>
    /// A reaction bubble drawn one tile above its entity. It starts disabled; ReactionSystem
    /// enables it when the player should see it.
    /// </summary>
    [SaveGameIgnore]
    public class Reaction : RogueRenderableComponent
    {
        private readonly Vector2 _scale;
        private Subtexture _subtexture;

        public Reaction()
        {
            RogueSettings settings = Core.services.GetService<RogueSettings>();
            // Cast before dividing, so a tile of 24 over a sprite of 16 gives a scale of 1.5, not
            // 1.
            float spriteScale = (float)settings.TileSize / settings.SpriteSize;
            _scale = new Vector2(spriteScale, spriteScale);
            Width = settings.TileSize;
            Height = settings.TileSize;
            Color = Color.White;
            IsEnabled = false;
        }

        public ReactionType Type { get; set; }
        public Guid TargetId { get; set; }

        public override void Initialize()
        {
            _subtexture = Core.services.GetService<TextureFactory>().GetReactionTexture(Type);
        }

        public override void render(Graphics graphics, Camera camera)
        {
            if (!IsEnabled) return;

            // Half a tile right and half a tile up from the entity's world position; the texture
            // is drawn around its own centre.
            Vector2 center = Entity.Position.ToWorldPosition() + new Vector2(Width / 2f, -Height / 2f);
            graphics.batcher.draw(_subtexture, center, Color, 0f, _subtexture.center, _scale, SpriteEffects.None, 0f);
        }
    }
}
