/*
 * Holds no data, so only its presence on an entity matters.
 */
namespace RogueData.ECS
{
    [EcsManagerTrack]
    public class RogueFlagComponent : RogueComponent
    {
        public RogueFlagComponent()
        {
        }
    }
}
