/*
 * Resolves a pending attack for each entity holding a Combat component. It turns the attacker's
 * attack and the defender's defense into a Damage component on the defender, plays a sound, and
 * calls the ResolveCombat hook. The health loss itself happens when DamageSystem processes that
 * Damage.
 */
using System;
using RogueCore.Services;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class CombatSystem : RogueActorSystem {
        private readonly SoundManager _soundManager;

        public CombatSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (Combat)) {
            _soundManager = Nez.Core.services.GetService<SoundManager>();
        }

        protected override void Process(IRogueEntity entity) {
            // An entity that cannot act drops its pending attack without dealing damage.
            if (!entity.IsAbleToAct()) {
                entity.RemoveComponent<Combat>();
                return;
            }

            IRogueEntity defender = entity.GetComponent<Combat>().TargetEntity();
            var attributes = defender?.GetComponent<Attributes>();
            if (attributes != null) {
                entity.LogDebugMessage(entity.Name + " attacks " + defender.Name);

                var defense = defender.TotalDefense();
                // Damage scales with attack over defense, sized so that equal stats take about
                // BattleLength hits to use up BaseHealth. Example: attack 10, defense 5,
                // BaseHealth 100 and BattleLength 10 give round(2 × 10) = 20.
                int initialDamage = (int) Math.Round((float) entity.TotalAttack() / defense * ((float) Game.Settings.BaseHealth / Game.Settings.BattleLength));
                // Capped at the defender's remaining health: 20 damage against 12 health queues
                // 12.
                int actualDamage = initialDamage < attributes.Health ? initialDamage : attributes.Health;

                defender.AddComponent(new Damage {
                    Value = actualDamage,
                    SourceId = entity.Id
                });

                if (entity.IsPlayer())
                    _soundManager.PlaySound(".\\content\\sounds\\abilities\\attack_b.wav");
                else
                    _soundManager.PlaySound(".\\content\\sounds\\abilities\\swing.wav");

                ResolveCombat(entity, defender);
            }

            // Combat is removed even when the target is gone or has no Attributes, so each attack
            // lasts one pass.
            entity.RemoveComponent<Combat>();
        }

        /// <summary>
        /// Empty hook for subclasses, called after the Damage component has been added to the
        /// defender.
        /// </summary>
        protected virtual void ResolveCombat(IRogueEntity attacker, IRogueEntity defender) {
        }
    }
}
