using Microsoft.Xna.Framework;
using RogueCore;
using RogueData.Extensions;

namespace RogueData.ECS
{
    /// <summary>
    /// A queued one-tile step, resolved and removed by MovementSystem.
    /// </summary>
    public class Movement : RogueComponent
    {
        public RogueDirections Direction { get; set; }

        public Point TargetPosition => Entity.Position + Direction.GetPositionOffset(1);
    }
}
