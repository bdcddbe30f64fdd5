/*
 * Records a move of an attribute amount between two entities. TransferStat attaches to the source
 * entity a component holding both entities' Attributes components as looked up at call time, plus
 * the type and amount. Nothing here performs the transfer.
 */
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class AttributeTransfer : RogueComponent
    {
        public Attributes FromStats { get; set; }
        public Attributes ToStats { get; set; }
        public AttributeType Type { get; set; }
        public int Value { get; set; }
    }

    public static class AttributeTransferExtensions
    {
        public static void TransferStat(this IRogueEntity from, IRogueEntity to, AttributeType type, int value)
        {
            from.AddComponent(new AttributeTransfer
            {
                FromStats = from.GetComponent<Attributes>(),
                ToStats = to.GetComponent<Attributes>(),
                Type = type,
                Value = value
            });
        }
    }
}
