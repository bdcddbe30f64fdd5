/*
 * Debug labels for map tiles: wall, room, path or extra path.
 */
using Microsoft.Xna.Framework;
using RogueCore;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Runtime.CompilerServices;

namespace RogueData.Maps
{
    public enum MapTileDebugType
    {
        Wall,
        Room,
        Path,
        ExtraPath
    }
}
