/*
 * Represents a group of tiles that share one walkability. It holds a small sample of connection
 * tiles, mutual links to other regions and two flags for the main region. Linking two regions
 * spreads reachability of the main region through every region linked to them. GetCenterTile peels
 * the region from its walls inward and returns a tile from the innermost layer.
 */
using MelriTec;
using Nez;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Maps
{
    public class MapRegion
    {
        public MapRegion(IEnumerable<MapTile> tiles, bool isWalkable)
        {
            ConnectedRegions = new List<MapRegion>();

            var tilesList = tiles.ToList();
            Tiles = tilesList;
            // At most 10 randomly chosen tiles are kept, so comparing two regions in CaveMap
            // checks no more than 10 × 10 = 100 tile pairs.
            ConnectionTiles = tilesList.Count <= 10
                ? tilesList
                : tilesList.RandomElements(10, Random.random).ToList();
            IsWalkable = isWalkable;
        }

        public IReadOnlyList<MapTile> Tiles { get; }

        public IReadOnlyList<MapTile> ConnectionTiles { get; }

        public IList<MapRegion> ConnectedRegions { get; }

        public bool IsWalkable { get; private set; }

        public bool IsMainRegion { get; set; }

        public bool CanGetToMainRegion { get; set; }

        /// <summary>
        /// If either region can already reach the main region, the other one, and everything linked
        /// to it, becomes reachable too. The link is added on both sides without checking for an
        /// existing one.
        /// </summary>
        public static void ConnectRegions(MapRegion region1, MapRegion region2)
        {
            if (region1.CanGetToMainRegion)
            {
                region2.SetCanGetToMainRegion();
            }
            else
            {
                if (region2.CanGetToMainRegion)
                {
                    region1.SetCanGetToMainRegion();
                }
            }
            
            region1.ConnectedRegions.Add(region2);
            region2.ConnectedRegions.Add(region1);
        }

        public void SetCanGetToMainRegion()
        {
            // Stops the recursion at regions that are already reachable, which keeps mutual links
            // from looping forever.
            if (CanGetToMainRegion)
            {
                return;
            }

            CanGetToMainRegion = true;
            foreach (var connectedRegion in ConnectedRegions)
            {
                connectedRegion.SetCanGetToMainRegion();
            }
        }

        public void ToggleWalkable()
        {
            foreach (var tile in Tiles)
            {
                // Every tile is set to the opposite of the region's flag rather than flipped one
                // by one, so the region ends up uniform.
                tile.IsWalkable = !IsWalkable;
            }

            IsWalkable = !IsWalkable;
        }

        public bool IsConnected(MapRegion region)
        {
            return ConnectedRegions.Contains(region);
        }
        
        /// <summary>
        /// Clears visited flags on this region's tiles only. It starts from walkable tiles that
        /// touch a blocking tile and steps inward one layer at a time through unvisited walkable
        /// neighbours. It returns a random tile from the last non-empty layer. In a 5 by 5 floor
        /// surrounded by wall, the layers hold 16, 8 and 1 tiles, so the middle tile is returned.
        /// </summary>
        public MapTile GetCenterTile()
        {
            for (var i = 0; i < Tiles.Count; i++)
            {
                Tiles[i].IsVisited = false;
            }

            var edges = Tiles
                .Where(t => t.IsWalkable && t.SafeNeighborTiles.Any(nt => nt.IsBlocking))
                .Distinct()
                .ToList();
            var lastEdges = new List<MapTile>();
            while (edges.Any())
            {
                for (var i = 0; i < edges.Count; i++)
                {
                    edges[i].IsVisited = true;    
                }

                lastEdges = edges;
                edges = edges
                    .SelectMany(t => t.SafeNeighborTiles.Where(nt => nt.IsWalkable && !nt.IsVisited))
                    .Distinct()
                    .ToList();
            }

            return lastEdges.RandomElement(Random.random);
        }
    }
}
