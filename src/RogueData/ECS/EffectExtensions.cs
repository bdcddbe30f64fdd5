/*
 * An entity counts as stunned while a StunEffect component is attached.
 */
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public static class EffectExtensions
    {
        public static bool IsStunned(this IRogueEntity entity) => entity.GetComponent<StunEffect>() != null;
    }
}
