/*
 * Holds the time pool an entity spends to act. The extensions test whether a cost fits the pool,
 * add units, and remove units with the pool clamped at zero, logging each change.
 */
using Nez;


namespace RogueData.ECS
{
    public class Actor : RogueComponent
    {
        public int TimePool { get; set; }
    }

    public static class ActorExtensions
    {
        public static bool CanAct(this Actor actor, int timeCost) => actor.TimePool >= timeCost;

        public static void AddTime(this Actor actor, int timeUnits)
        {
            actor.TimePool += timeUnits;
            actor.Entity.LogDebugMessage($"{actor.Entity.Name} gets {timeUnits} time points ({actor.TimePool})");
        }

        public static void RemoveTime(this Actor actor, int timeUnits)
        {
            var pool = actor.TimePool - timeUnits;
            // Removing 7 from a pool of 5 leaves 0, not -2.
            actor.TimePool = pool < 0 ? 0 : pool;
            actor.Entity.LogDebugMessage($"{actor.Entity.Name} loses {timeUnits} time points ({actor.TimePool})");
        }
    }
}
