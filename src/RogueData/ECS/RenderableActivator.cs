/*
 * Holds activation settings and per-turn counters, exposed through IActivatorComponent, on a
 * component that is drawn. It has no logic of its own, so other code sets and reads every value.
 */
using System;

namespace RogueData.ECS
{
    /// <summary>
    /// Drawn counterpart of Activator; subclasses supply render.
    /// </summary>
    public abstract class RenderableActivator : RogueRenderableComponent, IActivatorComponent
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
}
