/*
 * Each pass, fires the effects on an entity whose CheckActivator returns true and updates its
 * status effects. A fired teleport moves the entity to a random pass-through spot within its
 * awareness range. A fired explosion queues Damage on each entity in its radius. Status effects
 * log when they start or end, and the sprite colour then follows the last remaining status effect,
 * or resets when none remain. The system matches entities holding any one of the listed effect
 * types.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelriTec;
using Nez;
using RogueCore.Data;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class EffectSystem : RogueSystem {
        public EffectSystem(IRogueGame game) : base(game, EcsMatcherType.Any, typeof (TeleportEffect), typeof (InvisibleEffect), typeof (ExplosionEffect), typeof (StunEffect), typeof (StatusEffect)) {
        }

        protected override void Process(IRogueEntity entity) {
            // Only teleport and explosion effects act in this loop; other effect types still have
            // CheckActivator called but do nothing more here.
            IReadOnlyList<Effect> effects = entity.GetComponents<Effect>(true);
            for (var i = 0; i < effects.Count; i++) {
                Effect effect = effects[i];
                Type effectType = effect.GetType();

                if (effect.CheckActivator()) {
                    if (effectType == typeof (TeleportEffect)) {
                        // Any pending Movement is dropped before the position changes.
                        entity.RemoveComponent<Movement>();

                        IReadOnlyList<IRogueEntity> surroundingEntities = entity.GetSurroundingEntities(InteractionTypes.All, entity.Awareness());
                        // The destination is a random pass-through entity within the entity's
                        // awareness range; with none there, the entity stays where it is.
                        IRogueEntity teleportDestination = entity.GetEntitiesCanInteractWith(surroundingEntities, InteractionTypes.PassThrough).DefaultIfEmpty(entity).RandomElement(Nez.Random.random);
                        entity.Position = teleportDestination.Position;
                    } else if (effectType == typeof (ExplosionEffect)) {
                        var explosion = (ExplosionEffect) effect;
                        IReadOnlyList<IRogueEntity> entitiesInRadius = explosion.GetEntitiesInRadius();
                        for (var j = 0; j < entitiesInRadius.Count; j++) {
                            IRogueEntity entityInRadius = entitiesInRadius[j];
                            // Each entity in the radius gets the same fixed Damage value; health
                            // drops only when DamageSystem processes it.
                            entityInRadius.AddComponent(new Damage {Value = explosion.Damage});
                        }
                    }
                }
            }

            IReadOnlyList<StatusEffect> statusEffects = entity.GetComponents<StatusEffect>(false);
            var hadStatusEffects = statusEffects.Any();

            // A true CheckActivator is read here as the effect ending and false as still active,
            // so an active effect logs "is ..." on every pass.
            foreach (StatusEffect statusEffect in statusEffects)
                if (statusEffect.CheckActivator()) {
                    if (statusEffect.DisplayText.IsNotNullAndAny())
                        entity.LogMessage(entity.DisplayName() + " is no longer " + statusEffect.DisplayText);
                } else if (statusEffect.DisplayText.IsNotNullAndAny())
                    entity.LogMessage(entity.DisplayName() + " is " + statusEffect.DisplayText);

            // Colour is only changed when status effects existed before the loop, so other
            // entities keep their own colour.
            if (hadStatusEffects) {
                // Fetched again because the set can differ after the loop; the last one left
                // decides the colour.
                var remainingStatusEffects = entity.GetComponents<StatusEffect>(false);
                if (remainingStatusEffects.Any())
                    entity.GetComponent<Display>().SpriteColor = remainingStatusEffects.Last().EffectColor;
                else
                    entity.ResetColor();
            }
        }
    }
}
