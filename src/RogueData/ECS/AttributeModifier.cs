/*
 * Activator carrying a float change for one attribute, applied additively or as a multiplier by
 * GetTotalAttributeValueForType, which also counts it from unequipped items when
 * DoesNotNeedToBeEquipped is set.
 */
using RogueCore.Events;
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public class AttributeModifier : Activator
    {
        public AttributeType Type { get; set; }
        public ValueModificationType ModificationType { get; set; }
        public float Value { get; set; }
        public bool DoesNotNeedToBeEquipped { get; set; }
        public string DisplayName { get; set; }
    }
}
