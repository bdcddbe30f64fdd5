/*
 * Generates a cave layout by filling tiles at random and then smoothing them. Tiny wall pockets
 * and small floor regions are removed, and the result is checked against the reserved points. If
 * no floor is left or a reserved point is not met, the floor ratio is raised and CreateMap returns
 * false. On success the largest floor region becomes the main region. When connecting is enabled,
 * straight passages are carved until every kept region can reach that main region. Create builds
 * the map through the private constructor and calls Initialize before handing it back.
 */
using DebugUtils;
using MelriTec;
using System.Collections.Generic;
using System.Linq;
using Nez;

namespace RogueData.Maps
{
    public class CaveMap : RogueMap
    {
        private readonly int _smoothingPasses;
        private readonly bool _connectRegions;
        private readonly bool _createBorder;
        /// <summary>
        /// Not readonly because each failed CreateMap raises it, so a later call starts with more
        /// floor.
        /// </summary>
        private float _floorsToWallsRatio;

        private CaveMap(
            int width,
            int height,
            float floorsToWallsRatio,
            int smoothingPasses,
            bool connectRegions,
            bool createBorder,
            IEnumerable<MapPoint> reservedPoints
            ) : base(width, height, null, reservedPoints)
        {
            _floorsToWallsRatio = floorsToWallsRatio;
            _smoothingPasses = smoothingPasses;
            _connectRegions = connectRegions;
            _createBorder = createBorder;
        }

        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            var result = false;
            ResetVisitedTiles();

            ProcessTiles(tile =>
            {
                // With the border enabled, edge tiles always stay walls.
                if (_createBorder && IsEdgeTile(tile))
                {
                    tile.IsWalkable = false;
                }
                else
                {
                    // Each tile becomes floor with probability equal to the ratio; at 0.45, about
                    // 45% of the tiles start walkable.
                    tile.IsWalkable = Random.nextFloat() < _floorsToWallsRatio;
                }
            });

            for (var i = 0; i < _smoothingPasses; i++)
            {
                SmoothMap();
            }

            foreach (var region in GetRegions(false))
            {
                // Wall regions of a single tile are turned into floor.
                if (region.Tiles.Count < 2)
                {
                    region.ToggleWalkable();
                }
            }

            var walkableRegions = new List<MapRegion>();
            foreach (var region in GetRegions(true))
            {
                // Floor regions under 20 tiles are filled in as wall. Only the larger ones are
                // kept for the emptiness check and for connecting.
                if (region.Tiles.Count < 20)
                {
                    region.ToggleWalkable();
                }
                else
                {
                    walkableRegions.Add(region);
                }
            }

            // A MapPoint matches a tile only when both its point and its IsWalkable value equal
            // the tile's. A reserved point therefore demands a specific walkability at that spot.
            var reservedHash = reservedPoints.ToHashSet();
            var anyReservePoints = reservedHash.Any();
            if (anyReservePoints)
            {
                ProcessTiles(tile =>
                {
                    // Skips the remaining tiles once every reserved point has been matched.
                    if (!anyReservePoints)
                    {
                        return;
                    }

                    var mapPoint = new MapPoint { Point = new Microsoft.Xna.Framework.Point(tile.X, tile.Y), IsWalkable = tile.IsWalkable };
                    if (reservedHash.Contains(mapPoint))
                    {
                        reservedHash.Remove(mapPoint);
                        anyReservePoints = reservedHash.Any();
                    }
                });
            }

            // Any point left in the set means at least one reservation was not satisfied.
            if (GetWalkableTiles().IsEmpty() || walkableRegions.IsEmpty() || anyReservePoints)
            {
                // For example 0.45 becomes 0.50. A step that would bring the ratio to 1 or more is
                // not applied, so the ratio stops growing.
                var newRatio = _floorsToWallsRatio + .05f;
                if (newRatio < 1)
                {
                    _floorsToWallsRatio = newRatio;
                }
            }
            else
            {
                if (_connectRegions)
                {
                    // Sorting by negative size puts the largest region first; it becomes the main
                    // region and is marked as reachable.
                    var mainRegion = walkableRegions.OrderBy(r => -r.Tiles.Count).First();
                    mainRegion.IsMainRegion = true;
                    mainRegion.CanGetToMainRegion = true;
                    ConnectRegions(walkableRegions);
                }
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Runs in two phases. The first pass, with the flag false, gives each region that has no
        /// links a passage to its nearest other region. It then calls the second phase, with the
        /// flag true, which repeatedly joins the closest pair of reachable and unreachable regions
        /// until no unreachable region remains.
        /// </summary>
        private void ConnectRegions(IEnumerable<MapRegion> regions, bool forceConnectToMain = false)
        {
            var sourceRegions = new List<MapRegion>();
            var targetRegions = new List<MapRegion>();

            // In the second phase, sources are the regions already able to reach the main region
            // and targets are the rest. When the targets run out, no pair is found and the
            // recursion ends.
            if (forceConnectToMain)
            {
                foreach (var region in regions)
                {
                    if (region.CanGetToMainRegion)
                    {
                        sourceRegions.Add(region);
                    }
                    else
                    {
                        targetRegions.Add(region);
                    }
                }
            }
            else
            {
                sourceRegions.AddRange(regions);
                targetRegions.AddRange(regions);
            }

            MapRegion bestSourceRegion = null;
            MapRegion bestTargetRegion = null;
            MapTile bestSourceTile = null;
            MapTile bestTargetTile = null;
            var bestDistance = 0;
            var possibleConnectionFound = false;

            for (var n = 0; n < sourceRegions.Count; n++)
            {
                var sourceRegion = sourceRegions[n];

                if (!forceConnectToMain)
                {
                    // Resetting this per source means the first candidate pair always wins, even
                    // though bestDistance still holds the previous source's value.
                    possibleConnectionFound = false;
                    // Regions already linked, including those linked earlier in this same pass,
                    // get no extra passage in the first phase.
                    if (sourceRegion.ConnectedRegions.Any())
                    {
                        continue;
                    }
                }

                var firstConnectionTiles = sourceRegion.ConnectionTiles;
                var firstConnectionTilesCount = firstConnectionTiles.Count;
                for (var n2 = 0; n2 < targetRegions.Count; n2++)
                {
                    var targetRegion = targetRegions[n2];
                    var secondConnectionTiles = targetRegion.ConnectionTiles;
                    var secondConnectionTilesCount = secondConnectionTiles.Count;
                    // Skips the region itself and regions it is already directly linked to.
                    if (sourceRegion == targetRegion || sourceRegion.IsConnected(targetRegion))
                    {
                        continue;
                    }

                    for (var i = 0; i < firstConnectionTilesCount; i++)
                    {
                        var tileA = firstConnectionTiles[i];
                        for (var j = 0; j < secondConnectionTilesCount; j++)
                        {
                            var tileB = secondConnectionTiles[j];
                            // Squared distance keeps the same ordering as true distance without a
                            // square root; tiles (2,3) and (5,7) give 9 + 16 = 25.
                            var squaredDistance =
                                ((tileA.X - tileB.X) * (tileA.X - tileB.X)) +
                                ((tileA.Y - tileB.Y) * (tileA.Y - tileB.Y));
                            // Once a pair exists, only a strictly shorter one replaces it, so ties
                            // keep the first pair found.
                            if (squaredDistance >= bestDistance && possibleConnectionFound)
                            {
                                continue;
                            }

                            bestDistance = squaredDistance;
                            bestSourceTile = tileA;
                            bestTargetTile = tileB;
                            bestSourceRegion = sourceRegion;
                            bestTargetRegion = targetRegion;
                            possibleConnectionFound = true;
                        }
                    }
                }

                if (possibleConnectionFound && !forceConnectToMain)
                {
                    CreatePassage(bestSourceRegion, bestTargetRegion, bestSourceTile, bestTargetTile);
                }
            }
            // In the second phase only the single closest pair over all sources is carved, then
            // the partition is rebuilt, because the new link may make more regions reachable.
            if (possibleConnectionFound && forceConnectToMain)
            {
                CreatePassage(bestSourceRegion, bestTargetRegion, bestSourceTile, bestTargetTile);
                ConnectRegions(regions, true);
            }

            if (!forceConnectToMain)
            {
                ConnectRegions(regions, true);
            }
        }

        /// <summary>
        /// Links the regions first, so reachability spreads, then makes every tile on the straight
        /// path between the two tiles walkable.
        /// </summary>
        private void CreatePassage(MapRegion sourceRegion, MapRegion targetRegion, MapTile sourceTile, MapTile targetTile)
        {
            MapRegion.ConnectRegions(sourceRegion, targetRegion);
            var path = GetStraightPath(sourceTile, targetTile, true);
            foreach (var tile in path)
            {
                tile.IsWalkable = true;
            }
        }

        public static RogueMap Create(
            int width,
            int height,
            float floorsToWallsRatio,
            int smoothingPasses,
            IEnumerable<MapPoint> reservedPoints = null,
            bool connectRegions = true,
            bool createBorder = true)
        {
            // The DebugTimer is disposed when the using block exits, after construction and
            // Initialize have finished.
            using (new DebugTimer($"Create {nameof(CaveMap)}"))
            {
                var tilemap = new CaveMap(width, height, floorsToWallsRatio, smoothingPasses, connectRegions, createBorder, reservedPoints);
                tilemap.Initialize();
                return tilemap;
            }
        }
    }
}
