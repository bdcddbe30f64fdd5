/*
 * Contract for components set off by initialize, walk-over or death events, firing on chosen turns
 * with a probability, optionally self-destructing, within an optional turn limit.
 */
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public interface IActivatorComponent : IRogueComponent
    {
        bool IsActivated { get; set; }

        string ActivatedByIdentifier { get; set; }

        Guid ActivatedByEntityId { get; set; }

        ActivationType ActivationType { get; set; }

        ActivationEffect ActivationEffect { get; set; }

        TriggerType TriggerType { get; set; }

        float TriggerChance { get; set; } // 0.0f - 1.0f

        int TurnLimit { get; } // 0 - No Limit

        int TurnCounter { get; set; }
    }
}
