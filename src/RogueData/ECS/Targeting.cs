using System.Linq;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    /// <summary>
    /// The player's aiming cursor, AimOffset tiles from its entity. MoveTarget, TargetNextEntity
    /// and CancelTargeting are requests that PlayerTargetingSystem carries out.
    /// </summary>
    [SaveGameIgnore]
    public class Targeting : RogueRenderableComponent
    {
        public Targeting()
        {
            int tileSize = Core.services.GetService<RogueSettings>().TileSize;
            Width = tileSize;
            Height = tileSize;
        }

        public RogueDirections MoveTarget { get; set; }
        public bool CancelTargeting { get; set; }
        public bool TargetNextEntity { get; set; }
        public Point AimOffset { get; set; }

        /// <summary>
        /// The first entity on the aimed tile that the owner can interact with in these ways, or
        /// null.
        /// </summary>
        public IRogueEntity TryGetTargetedEntity(InteractionTypes types)
        {
            return (Entity.Position + AimOffset).GetEntities(types).FirstOrDefault(e => Entity.CanInteractWith(e, types));
        }

        public override void render(Graphics graphics, Camera camera)
        {
            Vector2 position = (Entity.Position + AimOffset).ToWorldPosition();
            graphics.batcher.drawHollowRect(new Rectangle((int)position.X, (int)position.Y, Width, Height), Color, 2);
        }
    }
}
