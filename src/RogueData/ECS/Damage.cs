/*
 * Holds a damage amount, a type string and the source entity's Guid.
 */
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public class Damage : RogueComponent
    {
        public int Value { get; set; }
        public string Type { get; set; }
        public Guid SourceId { get; set; }
    }
}
