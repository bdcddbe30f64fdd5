/*
 * Empty marker component, tracked by the ECS manager, that Debug searches for targets.
 */
namespace RogueData.ECS.Components
{
    [EcsManagerTrack]
    public class DebugTarget : RogueComponent
    {
    }
}
