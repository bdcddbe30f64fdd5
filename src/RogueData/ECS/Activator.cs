using System;

namespace RogueData.ECS
{
    /// <summary>
    /// Component that fires on turns chosen by its TriggerType; a TurnLimit of 0 means no limit.
    /// </summary>
    public class Activator : RogueComponent, IActivatorComponent
    {
        public bool IsActivated { get; set; }
        public string ActivatedByIdentifier { get; set; }
        public Guid ActivatedByEntityId { get; set; }
        public ActivationType ActivationType { get; set; }
        public ActivationEffect ActivationEffect { get; set; }
        public TriggerType TriggerType { get; set; }
        public float TriggerChance { get; set; }
        public int TurnLimit { get; set; }
        public int TurnCounter { get; set; }
    }

    public static class ActivatorExtensions
    {
        /// <summary>
        /// Called once a turn. Counts the turn and tells whether the activator fires on it. A
        /// WalkOver activator counts only turns after it was walked over, and a Death activator
        /// never fires here. At its TurnLimit the activator removes itself, or its entity with
        /// SelfDestruct. TriggerChance is left to the caller.
        /// </summary>
        public static bool CheckActivator(this IActivatorComponent activator)
        {
            if (activator.ActivationType == ActivationType.Death)
                return false;

            if (activator.ActivationType == ActivationType.WalkOver)
            {
                if (!activator.IsActivated)
                    return false;
                activator.IsActivated = false;
            }

            activator.TurnCounter++;
            bool isLastTurn = activator.TurnLimit > 0 && activator.TurnCounter >= activator.TurnLimit;

            bool fires = activator.TriggerType == TriggerType.EveryTurn
                         || (activator.TriggerType == TriggerType.FirstTurn && activator.TurnCounter == 1)
                         || (activator.TriggerType == TriggerType.LastTurn && isLastTurn);

            if (isLastTurn)
            {
                if (activator.ActivationEffect == ActivationEffect.SelfDestruct)
                    activator.Entity.Remove();
                else
                    activator.Entity.RemoveComponent(activator);
            }

            return fires;
        }
    }
}
