/*
 * Carves a perfect maze with a depth-first backtracker. Tiles at odd coordinates start as open
 * cells, and the walls between them are opened as the walk moves two tiles at a time. A stack
 * holds the path, so dead ends are escaped by popping back to earlier cells. The result always
 * reports success.
 */
using DebugUtils;
using System.Collections.Generic;
using System.Linq;
using Nez;

namespace RogueData.Maps
{
    public class MazeMap : RogueMap
    {
        private MazeMap(int width, int height) : base(width, height) { }

        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            // On a width of 7, cells sit at x = 1, 3 and 5, and the even columns stay wall.
            for (var i = 1; i < Width; i += 2)
            {
                for (var j = 1; j < Height; j += 2)
                {
                    GetTileAt(i, j).IsWalkable = true;
                }
            }

            // Retries until the random start lands on an open cell, meaning both coordinates are
            // odd.
            var tile = GetTileAt(Random.range(1, Width - 1), Random.range(1, Height - 1));
            while (tile.IsBlocking)
            {
                tile = GetTileAt(Random.range(1, Width - 1), Random.range(1, Height - 1));
            }

            var stack = new Stack<MapTile>();
            stack.Push(tile);

            while (stack.Any())
            {
                // Test for dead-ends
                var neighbor = TryGetNeighborWithWalls(tile);
                if (neighbor != null)
                {
                    // The wall between two cells lies at their midpoint; cells (3,5) and (5,5)
                    // open tile (4,5).
                    var nextX = ((tile.X) + neighbor.X) / 2;
                    var nextY = ((tile.Y) + neighbor.Y) / 2;
                    GetTileAt(nextX, nextY).IsWalkable = true;

                    stack.Push(neighbor);
                    tile = neighbor;
                }
                else
                {
                    tile = stack.Pop();
                }
            }

            return true;
        }

        /// <summary>
        /// Looks at the four cells two steps away in the cardinal directions and skips those
        /// outside the map. It keeps the ones whose four cardinal neighbours are all blocking,
        /// meaning nothing has been carved into them yet. It returns one of those at random, or
        /// null when none are left.
        /// </summary>
        private MapTile TryGetNeighborWithWalls(MapTile tile)
        {
            var results = new List<MapTile>(4);

            for (var x = -2; x <= 2; x += 2)
            {
                for (var y = -2; y <= 2; y += 2)
                {
                    if (x == 0 && y == 0)
                    {
                        continue;
                    }

                    // Diagonal offsets are skipped, leaving only the four cardinal moves.
                    if (x != 0 && y != 0)
                    {
                        continue;
                    }

                    var xSearch = tile.X + x;
                    var ySearch = tile.Y + y;
                    if (xSearch < 0 || ySearch < 0 || xSearch >= Width || ySearch >= Height)
                    {
                        continue;
                    }

                    var checkTile = GetTileAt(xSearch, ySearch);
                    if (checkTile.GetCardinalNeighborTiles().Count(c => c.IsBlocking) == 4)
                    {
                        results.Add(checkTile);
                    }
                }
            }

            return results.Any() ? results[Random.range(0, results.Count)] : null;
        }

        public static RogueMap Create(int width, int height)
        {
            using (new DebugTimer($"Create {nameof(MazeMap)}"))
            {
                var tilemap = new MazeMap(width, height);
                tilemap.Initialize();
                return tilemap;
            }
        }
    }
}
