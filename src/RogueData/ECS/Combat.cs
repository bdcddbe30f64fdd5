/*
 * Stores only the target's Guid. TargetEntity resolves it through TryGetEntity on each call rather
 * than holding an entity reference.
 */
using RogueData.Extensions;
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public class Combat : RogueComponent
    {
        public Guid TargetId { get; set; }
    }

    public static class CombatExtensions
    {
        public static IRogueEntity TargetEntity(this Combat combat)
        {
            return EcsExtensions.TryGetEntity(combat.TargetId);
        }
    }
}
