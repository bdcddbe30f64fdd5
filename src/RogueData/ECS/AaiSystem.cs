/*
 * Each turn, picks one action for an entity that has both AI and Actor components and runs it.
 * Process goes through every AiActions value and keeps those whose flag is set in ai.Actions. It
 * builds each kept action with AiAction.GetAction, drops nulls, and executes the one with the
 * highest Priority. GetPerceivedThreat is a separate helper that scores how threatening a target
 * is to a source, from their health ratio and distance.
 */
using System;
using System.Linq;
using EnumsNET;
using MelriTec;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class AaiSystem : RogueActorSystem
    {
        public AaiSystem(IRogueGame game)
            : base(game, EcsMatcherType.All, typeof(AI), typeof(Actor))
        {
        }

        protected override void Process(IRogueEntity entity)
        {
            var ai = entity.GetComponent<AI>();
            var aiAction = ((AiActions[])Enum.GetValues(typeof(AiActions)))
                .Where(val => ai.Actions.HasAnyFlags(val))
                .Select(val => AiAction.GetAction(val, entity))
                .WhereNotNull()
                .OrderByDescending(a => a.Priority)
                .FirstOrDefault();

            // A chosen action with Priority 0 is not executed, so a zero priority means "do
            // nothing".
            if (aiAction != null && aiAction.Priority != 0)
            {
                aiAction.Execute();
            }
        }

        internal static float GetPerceivedThreat(IRogueEntity source, IRogueEntity target)
        {
            // An entity without Attributes counts as 0% health; for the source, the .001 floor
            // below stops a division by zero.
            var srcHealthPct = 0f;
            var srcAttributes = source.GetComponent<Attributes>();
            if (srcAttributes != null)
            {
                srcHealthPct = srcAttributes.Health / (float)srcAttributes.MaxHealth;
            }

            var targetHealthPct = 0f;
            var targetAttributes = target.GetComponent<Attributes>();
            if (targetAttributes != null)
            {
                targetHealthPct = targetAttributes.Health / (float)targetAttributes.MaxHealth;
            }

            // Example: a source at 50% health, a target at 100% and distance 2 give threat 2,
            // quotient 2/(2+2) = 0.5 and logistic 1/(1+e^0) = 0.5.
            var threat = Math.Max(targetHealthPct / Math.Max(srcHealthPct, .001), .001);
            var distance = Math.Max(source.GetDistanceTo(target), .001);
            var quotient = threat / (threat + distance);
            // Because the quotient lies between 0 and 1, the logistic curve maps it to about
            // 0.0067 at 0 and about 0.9933 at 1, with its midpoint at 0.5.
            var logistic = 1 / (1 + Math.Pow(Math.E, 5 + quotient * -10));
            return (float)logistic;
        }
    }
}
