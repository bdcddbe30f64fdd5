/*
 * Records a change to one attribute as an integer. AdjustStat only attaches it as a component to
 * the entity and applies nothing itself.
 */
using RogueCore;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class AttributeAdjustment : RogueComponent
    {
        public AttributeType Type { get; set; }
        public int Value { get; set; }
    }

    public static class AttributeAdjustmentExtensions
    {
        public static void AdjustStat(this IRogueEntity entity, AttributeType type, int value)
        {
            entity.AddComponent(new AttributeAdjustment { Type = type, Value = value });
        }
    }
}
