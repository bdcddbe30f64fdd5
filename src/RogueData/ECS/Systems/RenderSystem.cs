/*
 * System selecting entities that have a RogueSpriteComponent, using the All matcher.
 */
using RogueData.Interfaces;

namespace RogueData.ECS.Systems
{
    public class RenderSystem : RogueSystem
    {
        public RenderSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof(RogueSpriteComponent))
        {
        }

        protected override void Process(IRogueEntity entity)
        {
        }
    }
}
