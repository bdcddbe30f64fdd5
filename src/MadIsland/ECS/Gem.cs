/*
 * Component marking an item as a gem whose kind pairs it with crystals.
 */
using RogueData.ECS;
using RogueData.Interfaces;
using System;

namespace MadIsland.ECS
{
    public class Gem : RogueComponent
    {
        public CrystalType Type { get; set; }
    }
}
