/*
 * Component marking an inventory item as a crystal of one elemental kind; gems of the same kind
 * are matched to it by type.
 */
using RogueData.ECS;
using RogueData.Interfaces;
using System;

namespace MadIsland.ECS
{
    public class Crystal : RogueComponent
    {
        public CrystalType Type { get; set; }
    }

    public enum CrystalType
    {
        Blue,
        Tan,
        Red,
        White
    }
}
