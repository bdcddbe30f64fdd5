using System;
using Microsoft.Xna.Framework;
using RogueCore;

namespace RogueData.Extensions
{
    public static class DirectionExtensions
    {
        /// <summary>
        /// Tile offset of a step of the given length; screen Y grows downwards, so North is
        /// (0, -distance). Up, Down and None give (0, 0).
        /// </summary>
        public static Point GetPositionOffset(this RogueDirections direction, int distance)
        {
            int x = 0;
            int y = 0;
            if ((direction & RogueDirections.East) != 0) x += distance;
            if ((direction & RogueDirections.West) != 0) x -= distance;
            if ((direction & RogueDirections.North) != 0) y -= distance;
            if ((direction & RogueDirections.South) != 0) y += distance;
            return new Point(x, y);
        }

        /// <summary>
        /// The nearest of the eight compass directions, or None for a zero vector.
        /// </summary>
        public static RogueDirections GetDirection(this Vector2 vector)
        {
            if (vector == Vector2.Zero)
                return RogueDirections.None;

            // Eighths of a turn, counted from East towards South (screen Y grows downwards).
            int octant = (int)Math.Round(Math.Atan2(vector.Y, vector.X) / (Math.PI / 4));
            switch ((octant + 8) % 8)
            {
                case 0: return RogueDirections.East;
                case 1: return RogueDirections.SouthEast;
                case 2: return RogueDirections.South;
                case 3: return RogueDirections.SouthWest;
                case 4: return RogueDirections.West;
                case 5: return RogueDirections.NorthWest;
                case 6: return RogueDirections.North;
                default: return RogueDirections.NorthEast;
            }
        }
    }
}
