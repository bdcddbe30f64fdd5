/*
 * Grows an island from the map centre with random walks that turn tiles into floor, repeated for a
 * set number of iterations. It then smooths the result and fills wall pockets under 10 tiles.
 * Finally it records a tile deep inside the largest floor region as CenterTile. Visited flags
 * track a single walk and are cleared between walks.
 */
using DebugUtils;
using MelriTec;
using Microsoft.Xna.Framework;
using System.Collections.Generic;
using System.Linq;
using Nez;

namespace RogueData.Maps
{
    public class IslandMap : RogueMap
    {
        private readonly int _desiredWalkableCount;
        private readonly int _smoothingPasses;
        private readonly int _iterations;

        private IslandMap(int width, int height, int desiredSize, int smoothingPasses, int iterations) : base(width, height)
        {
            _desiredWalkableCount = desiredSize;
            _smoothingPasses = smoothingPasses;
            _iterations = iterations;
        }

        /// <summary>
        /// Set only by CreateMap, to a tile from the innermost layer of the largest walkable
        /// region.
        /// </summary>
        public MapTile CenterTile { get; private set; }

        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            ResetVisitedTiles();

            for (var i = 0; i < _iterations; i++)
            {
                SetIslandTiles();
            }

            for (var i = 0; i < _smoothingPasses; i++)
            {
                SmoothMap();
            }

            foreach (var region in GetRegions(false))
            {
                if (region.Tiles.Count < 10)
                {
                    region.ToggleWalkable();
                }
            }

            // Ascending order followed by Last picks the largest walkable region. If there are no
            // walkable regions, Last throws.
            var biggest = GetRegions(true).OrderBy(r => r.Tiles.Count).Last();
            CenterTile = biggest.GetCenterTile();

            return true;
        }

        private void SetIslandTiles()
        {
            // Each walk starts at the middle tile, for example Tiles[20][15] on a 40 by 30 map.
            var tile = Tiles[Width / 2][Height / 2];

            var steps = 0;
            var missesInARow = 0;

            // A walk stops after marking the desired number of tiles in this walk, or after 1000
            // steps. Tiles already walkable from an earlier walk still count when newly visited.
            for (var numWalkable = 0; numWalkable < _desiredWalkableCount && steps < 1000; steps++)
            {
                // After five misses in a row, the walker jumps to a random unvisited tile that is
                // at least one tile from the edge and touches floor.
                if (missesInARow > 4)
                {
                    tile = GetTiles()
                        .Where(t => !t.IsVisited)
                        .Where(c => !IsEdgeTile(c, 1))
                        .Where(c => c.SafeNeighborTiles.Any(sc => sc.IsWalkable))
                        .RandomElement(Random.random);
                }

                // A tile within two of the edge counts as a miss and the walker does not move, so
                // only the jump gets it out.
                if (IsEdgeTile(tile, 2))
                {
                    missesInARow++;
                }
                else
                {
                    if (tile.IsVisited)
                    {
                        missesInARow++;
                    }
                    else
                    {
                        tile.IsWalkable = true;
                        tile.IsVisited = true;
                        missesInARow = 0;
                        numWalkable++;
                    }

                    // The next step may land on a tile already visited, which then counts as a
                    // miss.
                    tile = tile.SafeNeighborTiles.RandomElement(Random.random);
                }
            }

            // Clears the flags so the next walk, and the later smoothing and region steps, start
            // with nothing visited.
            ResetVisitedTiles();
        }

        public static RogueMap Create(int width, int height, int desiredSize, int smoothingPasses, int iterations)
        {
            using (new DebugTimer($"Create {nameof(IslandMap)}"))
            {
                var tilemap = new IslandMap(width, height, desiredSize, smoothingPasses, iterations);
                tilemap.Initialize();
                return tilemap;
            }
        }
    }
}
