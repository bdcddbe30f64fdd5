/*
 * Applies queued attribute changes to each entity that has Attributes, in a fixed order:
 * adjustments, transfers, incrementers, modifier checks, the ResolveStats hook, then the death
 * check. Adjustments and transfers are one-shot and their components are removed once applied.
 * Incrementers and modifiers stay attached and act only when CheckActivator returns true. The
 * death check comes last, so damage dealt in the same pass can remove the entity right away.
 */
using MelriTec;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class AttributesSystem : RogueSystem
    {
        public AttributesSystem(IRogueGame game)
            : base(game, EcsMatcherType.All, typeof(Attributes))
        {
        }

        protected override void Process(IRogueEntity entity)
        {
            var attributes = entity.GetComponent<Attributes>();
            var adjustments = entity.GetComponents<AttributeAdjustment>(false);
            var transfers = entity.GetComponents<AttributeTransfer>(false);
            var incrementers = entity.GetComponents<AttributeIncrementer>(false);
            var modifiers = entity.GetComponents<AttributeModifier>(false);

            for (var i = 0; i < adjustments.Count; i++)
            {
                var adjustment = adjustments[i];
                // Adds Value to the current attribute; for example, 10 with Value -3 becomes 7.
                // Removing the component makes it apply only once.
                var attrValue = attributes.GetAttributeValueForType(adjustment.Type) + adjustment.Value;
                attributes.SetAttributeValueForType(adjustment.Type, attrValue);
                entity.RemoveComponent(adjustment);
            }

            for (var i = 0; i < transfers.Count; i++)
            {
                var transfer = transfers[i];
                // Moves Value from FromStats to ToStats, leaving the combined total unchanged,
                // with no clamping on either side.
                var fromValue = transfer.FromStats.GetAttributeValueForType(transfer.Type) - transfer.Value;
                var toValue = transfer.ToStats.GetAttributeValueForType(transfer.Type) + transfer.Value;
                transfer.FromStats.SetAttributeValueForType(transfer.Type, fromValue);
                transfer.ToStats.SetAttributeValueForType(transfer.Type, toValue);
                entity.RemoveComponent(transfer);
            }

            for (var i = 0; i < incrementers.Count; i++)
            {
                var incrementer = incrementers[i];
                if (incrementer.CheckActivator())
                {
                    var value = attributes.GetAttributeValueForType(incrementer.Type);
                    if (incrementer.Type == AttributeType.Health)
                    {
                        // Health is capped at MaxHealth but has no lower bound. For example,
                        // Health 8 with MaxHealth 10 and Value +5 gives 10; Value -3 gives 5 and
                        // logs "takes 3 damage".
                        value = System.Math.Min(value + incrementer.Value, attributes.MaxHealth);
                        if (incrementer.DisplayInLog && incrementer.Value != 0)
                        {
                            var verb = incrementer.Value < 0 ? "{0} takes {1} damage" : "{0} is healed for {1}";
                            entity.LogMessage(string.Format(verb, entity.DisplayName(), System.Math.Abs(incrementer.Value)));
                        }
                    }
                    else
                    {
                        value += incrementer.Value;
                    }

                    attributes.SetAttributeValueForType(incrementer.Type, value);
                }
            }

            for (var i = 0; i < modifiers.Count; i++)
            {
                var modifier = modifiers[i];
                var modifiedEntity = modifier.Entity;
                if (modifier.CheckActivator() && modifier.Entity == null && modifier.DisplayName.IsNotNullAndAny())
                {
                    modifiedEntity.LogMessage("The " + modifier.DisplayName + " effect wears off of " + modifiedEntity.DisplayName());
                }
            }

            // Runs after all changes and before the death check.
            this.ResolveStats(entity, attributes);

            if (!entity.IsAlive())
            {
                entity.Remove();
            }
        }

        /// <summary>
        /// Empty by default; subclasses can override it to derive further stats from the updated
        /// attributes.
        /// </summary>
        protected virtual void ResolveStats(IRogueEntity entity, Attributes attributes)
        {
        }
    }
}
