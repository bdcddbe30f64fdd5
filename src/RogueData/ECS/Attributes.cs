/*
 * Holds an entity's base stats and derives effective values from them. The extension methods read
 * the base numbers through GetTotalAttributeValueForType, which folds in AttributeModifier
 * components from the entity and from inventory items. Health-scaling helpers shrink attack or
 * stretch time costs as Health falls below MaxHealth. Get/SetAttributeValueForType map each
 * AttributeType to its property, so a new attribute needs the property and both switches. Move and
 * attack costs combine these values with the base costs from the game settings.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    /// <summary>
    /// Indicates the components can take damage and die.
    /// </summary>
    public class Attributes : RogueComponent
    {
        /// <summary>
        /// Max amount of the life.
        /// </summary>
        public int MaxHealth { get; set; }
        /// <summary>
        /// Total amount of life an entity has while maxHealth is say the maximum could be affected by boots and stuff.
        /// </summary>
        public int Health { get; set; }
        /// <summary>
        /// The amount of attack this entity has before modifiers from items.
        /// </summary>
        public int Attack { get; set; }
        /// <summary>
        /// The amount of defense this entity has before modifiers from items.
        /// </summary>
        public int Defense { get; set; }
        /// <summary>
        /// How much wealth an entity has, such as gold.
        /// </summary>
        public int Wealth { get; set; }

        public int Experience { get; set; }

        public int Level { get; set; }

        public int Awareness { get; set; }

        public int Speed { get; set; }

        public string[] Habitats { get; set; }

        public bool HealthAffectsAttack { get; set; }

        public bool HealthAffectsMovement { get; set; }

        public bool HealthAffectsDisplay { get; set; }

        public bool SuppressDamageMessage { get; set; }

        public override void Initialize()
        {
            // A MaxHealth left at 0 is taken from Health, so an entity defined only with Health
            // starts at full health.
            if (MaxHealth == 0)
            {
                MaxHealth = Health;
            }
        }
    }

    public static class AttributesExtensions
    {
        /// <summary>
        /// Modified Health counts here, so an item that adds health can keep an entity alive.
        /// </summary>
        public static bool IsAlive(this IRogueEntity entity)
            => entity.IsValid() && entity.TotalHealth() > 0;

        public static int MaxHealth(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.MaxHealth);

        public static int TotalHealth(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.Health);

        /// <summary>
        /// Clamped to at least 1 because GetMoveCost divides by it.
        /// </summary>
        public static int TotalSpeed(this IRogueEntity entity)
            => Math.Max(1, entity.GetTotalAttributeValueForType(AttributeType.Speed));

        /// <summary>
        /// Base value only, ignoring items and modifiers, unlike TotalAttack.
        /// </summary>
        public static int BaseAttack(this IRogueEntity entity)
            => entity.GetComponent<Attributes>().GetAttributeValueForType(AttributeType.Attack);

        /// <summary>
        /// With HealthAffectsAttack set, the modified attack is scaled by the base Health/MaxHealth
        /// ratio. For example, a total of 10 at 5 of 20 health gives 2.5, which Math.Round rounds
        /// to the even 2.
        /// </summary>
        public static int TotalAttack(this IRogueEntity entity)
        {
            var attributes = entity.GetComponent<Attributes>();
            var totalAttack = entity.GetTotalAttributeValueForType(AttributeType.Attack);
            if (!attributes.HealthAffectsAttack)
            {
                return totalAttack;
            }

            return attributes.GetHealthAdjustedValue(totalAttack);
        }

        public static int BaseDefense(this IRogueEntity entity)
            => entity.GetComponent<Attributes>().GetAttributeValueForType(AttributeType.Defense);

        public static int TotalDefense(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.Defense);

        public static int Level(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.Level);

        public static int Awareness(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.Awareness);

        public static int Wealth(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.Wealth);

        public static int Experience(this IRogueEntity entity)
            => entity.GetTotalAttributeValueForType(AttributeType.Experience);

        public static int GetAttributeValueForType(this Attributes attributes, AttributeType type)
        {
            // Throws NotSupportedException for any AttributeType not listed.
            // SetAttributeValueForType has the same list and must be kept in step.
            switch (type)
            {
                case AttributeType.MaxHealth: return attributes.MaxHealth;
                case AttributeType.Health: return attributes.Health;
                case AttributeType.Attack: return attributes.Attack;
                case AttributeType.Defense: return attributes.Defense;
                case AttributeType.Wealth: return attributes.Wealth;
                case AttributeType.Experience: return attributes.Experience;
                case AttributeType.Level: return attributes.Level;
                case AttributeType.Awareness: return attributes.Awareness;
                case AttributeType.Speed: return attributes.Speed;
                default: throw new NotSupportedException($"Attribute type {type} needs to be added to the switch block.");
            }
        }

        public static void SetAttributeValueForType(this Attributes attributes, AttributeType type, int value)
        {
            switch (type)
            {
                case AttributeType.MaxHealth: attributes.MaxHealth = value; break;
                case AttributeType.Health: attributes.Health = value; break;
                case AttributeType.Attack: attributes.Attack = value; break;
                case AttributeType.Defense: attributes.Defense = value; break;
                case AttributeType.Wealth: attributes.Wealth = value; break;
                case AttributeType.Experience: attributes.Experience = value; break;
                case AttributeType.Level: attributes.Level = value; break;
                case AttributeType.Awareness: attributes.Awareness = value; break;
                case AttributeType.Speed: attributes.Speed = value; break;
                default: throw new NotSupportedException($"Attribute type {type} needs to be added to the switch block.");
            }
        }

        /// <summary>
        /// Uses base Health and MaxHealth rather than modified totals, so health modifiers do not
        /// change the ratio.
        /// </summary>
        public static int GetHealthAdjustedValue(this Attributes attributes, float value)
        {
            var ratio = (float)attributes.Health / attributes.MaxHealth;
            return (int)Math.Round(value * ratio);
        }

        /// <summary>
        /// Divides by the health ratio, so the cost rises as health falls: 100 at half health gives
        /// 200. At a base Health of 0 or below the cost is int.MaxValue, as for zero base Attack.
        /// </summary>
        public static int GetHealthAdjustedCost(this Attributes attributes, int timeCost)
        {
            var ratio =  (float)attributes.Health / attributes.MaxHealth;
          
            return ratio > 0 ? (int)Math.Round(timeCost / ratio) : int.MaxValue;
        }

        /// <summary>
        /// HealthAffectsMovement takes precedence over Speed. Otherwise a nonzero base Speed scales
        /// the base cost by 100/TotalSpeed: a base of 100 at speed 200 costs 50, and at speed 50 it
        /// costs 200. A base Speed of 0 ignores speed modifiers and returns the base cost
        /// unchanged.
        /// </summary>
        public static int GetMoveCost(this IRogueEntity entity)
        {
            var attributes = entity.GetComponent<Attributes>();
            if (attributes.HealthAffectsMovement)
            {
                return attributes.GetHealthAdjustedCost(entity.Game.Settings.BaseMovementCost);
            }

            if (attributes.Speed != 0)
            {
                return (int)Math.Round(entity.Game.Settings.BaseMovementCost * 100.0 / entity.TotalSpeed());
            }

            return entity.Game.Settings.BaseMovementCost;
        }

        /// <summary>
        /// With HealthAffectsAttack the base cost grows as health is lost. Otherwise it is the flat
        /// base cost, or int.MaxValue when base Attack is 0, whatever the attack modifiers.
        /// </summary>
        public static int GetAttackCost(this IRogueEntity entity)
        {
            var attributes = entity.GetComponent<Attributes>();
            if (attributes.HealthAffectsAttack)
            {
                return attributes.GetHealthAdjustedCost(entity.Game.Settings.BaseAttackCost);
            }
            return attributes.Attack != 0 ? entity.Game.Settings.BaseAttackCost : int.MaxValue;
        }

        /// <summary>
        /// Collects every AttributeModifier of the requested type from inventory items that are
        /// equipped or flagged DoesNotNeedToBeEquipped, plus those on the entity itself.
        /// </summary>
        private static int GetTotalAttributeValueForType(this IRogueEntity entity, AttributeType type)
        {
            var attributes = entity.GetComponent<Attributes>();
            var inventory = entity.GetComponent<Inventory>();

            var modifiers = new System.Collections.Generic.List<AttributeModifier>();
            if (inventory != null)
            {
                var items = inventory.GetItemsWithComponent<AttributeModifier>().ToList();
                for (int i = 0; i < items.Count; i++)
                {
                    var item = items[i];
                    var itemMods = item.GetComponents<AttributeModifier>(false)
                        .Where(m => m.Type == type)
                        .Where(m => inventory.IsEquipped(item) || m.DoesNotNeedToBeEquipped);
                    modifiers.AddRange(itemMods);
                }
            }

            var entityMods = entity.GetComponents<AttributeModifier>(false)
                .Where(m => m.Type == type);
            modifiers.AddRange(entityMods);

            var sum = 0f;
            var multi = 0f;
            foreach (var mod in modifiers)
            {
                var quantity = 1;
                var collectible = mod.Entity.GetComponent<Collectible>();

                // Each modifier counts once per unit of its owner's Collectible stack, except
                // attack modifiers on ammo, which count once whatever the stack size.
                var isAmmo = type == AttributeType.Attack && mod.Entity.IsRelatedTo(EntityType.Ammo);
                if (collectible != null && !isAmmo)
                {
                    quantity = collectible.Quantity;
                }

                if (mod.ModificationType == ValueModificationType.Additive)
                {
                    sum += mod.Value * quantity;
                }
                else if (mod.ModificationType == ValueModificationType.Percentage)
                {
                    multi += mod.Value * quantity;
                }
            }

            // Percentage values are summed as multipliers, not added to 1: one 1.5 modifier gives
            // ×1.5, but a lone 0.5 halves the value. With none, or a sum of exactly 0, the
            // multiplier is 1.
            if (multi == 0)
            {
                multi = 1;
            }

            // For example, base 10 with a 1.5 percentage and a +3 additive gives 10*1.5+3 = 18.
            // The result is rounded and never below 0.
            var value = attributes.GetAttributeValueForType(type) * multi + sum;

            return Math.Max(0, (int)Math.Round(value));
        }
    }
}
