using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Nez;
using Nez.AI.Pathfinding;

namespace RogueData.Helpers
{
    public static class MapHelper
    {
        /// <summary>
        /// Scatters random walls and weighted nodes, searches the grid, then adds copies of random
        /// stretches of the path shifted one row up. With a 20-point path, maxWidth is 5, so each
        /// stretch adds at most 4 points. No path found returns an empty list.
        /// </summary>
        public static IReadOnlyList<Point> GetWindingPath(Point start, Point end, int width, int height)
        {
            var cavePath = new List<Point>();
            var graph = new WeightedGridGraph(width, height, true);

            //for convenience i dirty up the graph here. I then use some other values in the graph to keep track
            //of node types to see how easily they are turned into cave floors
            for (var x = 0; x < width; x++)
            {
                for (var y = 0; y < height; y++)
                {
                    // About 35% of cells become walls. Of the rest, 65% become weighted, roughly
                    // 42% of all cells.
                    if (Random.nextFloat() < 0.35f)
                        graph.walls.Add(new Point(x, y));
                    else if (Random.nextFloat() < 0.65f)
                        graph.weightedNodes.Add(new Point(x, y));
                }
            }

            // The start and end are kept open, so the search can begin and end there.
            graph.walls.Remove(start);
            graph.walls.Remove(end);

            var searchPath = graph.search(start, end);
            if (searchPath != null)
            {
                cavePath.AddRange(searchPath);
                bool pathFormed = false;
                int lastIndex = 0;
                int nextPathPosition = 0;
                int maxWidth = (int)(searchPath.Count * 0.25);
                var loops = 0;
                
                // Capped at 10 passes, so the widening may stop before reaching the end of the
                // path.
                do
                {
                    nextPathPosition = lastIndex + Random.nextInt(maxWidth);
                    if (nextPathPosition >= searchPath.Count) nextPathPosition = searchPath.Count - 1;

                    for (var i = lastIndex; i < nextPathPosition; i++)
                    {
                        var currentPos = searchPath[i];

                        int xValue = currentPos.X;
                        // Row 0 stays in place instead of going to -1.
                        int yValue = currentPos.Y > 0 ? currentPos.Y - 1 : currentPos.Y;
                        cavePath.Add(new Point(xValue, yValue));
                    }

                    lastIndex = nextPathPosition + Random.nextInt(maxWidth);
                    pathFormed = lastIndex >= searchPath.Count;
                    loops++;
                } while (!pathFormed && loops < 10);
            }

            return cavePath;
        }
    }
}
