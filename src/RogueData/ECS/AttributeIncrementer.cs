/*
 * Activator data made up of an attribute type, an integer amount and a DisplayInLog flag.
 */
using RogueCore.Events;
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public class AttributeIncrementer : Activator
    {
        public AttributeType Type { get; set; }
        public int Value { get; set; }
        public bool DisplayInLog { get; set; }
    }
}
