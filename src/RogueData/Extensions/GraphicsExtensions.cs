/*
 * Draws a line between two tiles as tile-sized filled rectangles that fade toward black.
 * GetPointsBetween picks the intermediate tiles by rounding linear interpolation at evenly spaced
 * steps.
 */
using Microsoft.Xna.Framework;
using Nez;
using System;
using System.Collections.Generic;

namespace RogueData.Extensions
{
    public static class GraphicsExtensions
    {
        public static void DrawLineBetween(this Graphics graphics, Point source, Point target, int tileSize, Color color)
        {
            IReadOnlyList<Point> points = source.GetPointsBetween(target);

            for (int i = 0; i < points.Count; i++)
            {
                Vector2 position = points[i].ToWorldPosition();
                // The blend factor runs from 0 up to just under 1: with 4 points it is 0, 0.25,
                // 0.5 and 0.75, so the first tile keeps the full colour.
                Color tileColor = color.lerp(Color.Black, i / (float)points.Count);

                graphics.batcher.drawRect(new Rectangle((int)position.X, (int)position.Y, tileSize, tileSize), tileColor);
            }
        }

        /// <summary>
        /// Returns only the tiles strictly between the endpoints, sampling t = i/count for i from 1
        /// to count-1. Same or adjacent tiles give an empty list. Example: (0,0) to (4,2) has count
        /// 4 and yields (1,0), (2,1), (3,2).
        /// </summary>
        public static IReadOnlyList<Point> GetPointsBetween(this Point source, Point target)
        {
            var points = new List<Point>();
            int count = source.GetDiagonalDistance(target);

            for (float i = 1f; i < count; i++)
            {
                points.Add(Lerp(source, target, i / count));
            }

            return points;
        }

        public static Point Lerp(this Point source, Point target, float t)
        {
            // Math.Round rounds halves to even, which is why 0.5 above becomes 0 while 1.5 becomes
            // 2.
            int x = (int)Math.Round(source.X + (target.X - source.X) * t);
            int y = (int)Math.Round(source.Y + (target.Y - source.Y) * t);

            return new Point(x, y);
        }
    }
}
