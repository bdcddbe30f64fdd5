/*
 * Applies each queued Damage component to an entity's Health and logs the hit. After that it
 * either records who attacked a survivor or handles the entity's destruction. The ResolveDamage
 * hook sees each applied hit, including the killing one, and each Damage is removed once used.
 * When the player dies, the save is deleted and the attacker's display name is stored as
 * DefeatedBy.
 */
using System;
using MelriTec;
using RogueCore.Data;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class DamageSystem : RogueUpdateSystem {
        public DamageSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (Damage)) {
        }

        protected override void Process(IRogueEntity entity) {
            foreach (Damage damage in entity.GetComponents<Damage>(false)) {
                // Attributes is used without a null check, so an entity receiving Damage is
                // expected to carry Attributes.
                var attributes = entity.GetComponent<Attributes>();
                // The source can be missing or invalid, for example when Damage is queued by an
                // explosion with no SourceId; IsValid and ?. guard its uses below.
                IRogueEntity source = damage.SourceId.TryGetEntity();
                
                int value = damage.Value;
                attributes.Health -= value;

                if (source.IsValid() && !attributes.SuppressDamageMessage) {
                    // A set Type adds one word: Type "fire" with value 5 gives "... for 5 fire
                    // damage".
                    string type = damage.Type.IsNullOrEmpty() ? "" : damage.Type + " ";
                    source.LogMessage($"{source.DisplayName()} hit {entity.DisplayText()} for {value} {type}damage");
                }

                if (entity.IsAlive()) {
                    if (entity.GetComponent<Display>()?.UseHitEffect ?? false)
                        entity.AddComponent(new ColorEffect {Duration = Game.Settings.HitEffectDuration});

                    if (source.IsValid())
                        entity.GetOrCreateComponent<ActionTracker>().AttackedByEntityId = source.Id;
                }
                else {
                    if (!attributes.SuppressDamageMessage)
                        entity.LogMessage(entity.DisplayName() + " was destroyed!");

                    if (entity.IsPlayer()) {
                        var player = entity.GetComponent<Player>();
                        player.DefeatedBy = source?.DisplayName();
                        GameData.DeleteSave();
                    }

                    entity.Remove();
                }

                // Called after Remove when the hit was fatal, so the hook can receive an entity
                // that has already been removed.
                ResolveDamage(entity, damage, source);

                entity.RemoveComponent(damage);

                // A dead entity takes no further damage, so it is destroyed and logged once.
                if (!entity.IsAlive())
                    break;
            }
        }

        protected virtual void ResolveDamage(IRogueEntity entity, Damage damage, IRogueEntity sourceEntity) {
        }
    }
}
