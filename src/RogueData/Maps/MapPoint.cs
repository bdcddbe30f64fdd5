/*
 * Pairs a grid point with the walkability it is expected to have.
 */
using Microsoft.Xna.Framework;

namespace RogueData.Maps
{
    public struct MapPoint
    {
        public Point Point { get; set; }
        public bool IsWalkable { get; set; }
    }
}
