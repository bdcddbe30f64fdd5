/*
 * Holds a width-by-height grid of linked MapTile objects, indexed Tiles[x][y], and gives
 * subclasses tools to generate it. Initialize calls the subclass's CreateMap with the reserved
 * points until it returns true, then clears visited flags and flood-fills the result into walkable
 * and blocking regions. The flood fill, the straight-line path, the random-order smoothing pass
 * and the text dump all read or write flags stored on the tiles, so IsVisited must be cleared
 * before a region search. SerializableRogueMap only wraps tiles that already exist and cannot
 * generate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Nez;

namespace RogueData.Maps
{
    public abstract class RogueMap
    {
        private readonly List<MapRegion> _walkableRegions = new List<MapRegion>();
        private readonly List<MapRegion> _blockingRegions = new List<MapRegion>();
        /// <summary>
        /// Copied to a list at construction, with null becoming empty. The parameterless
        /// constructor leaves it, Tiles and the sizes unset.
        /// </summary>
        private readonly List<MapPoint> _reservedPoints;

        /// <summary>
        /// Return false to have Initialize call it again; there is no retry limit.
        /// </summary>
        protected abstract bool CreateMap(IEnumerable<MapPoint> reservedPoints);

        protected RogueMap() { }

        /// <summary>
        /// Given tiles are used as they are. Neighbour links are built only when the array is
        /// created here, and the sizes are not checked against a given array.
        /// </summary>
        protected RogueMap(int width, int height, MapTile[][] tiles = null, IEnumerable<MapPoint> reservedPoints = null)
        {
            Width = width;
            Height = height;
            Tiles = tiles ?? InitializeTileArray();
            _reservedPoints = reservedPoints?.ToList() ?? new List<MapPoint>();
        }

        public int Width { get; }
        public int Height { get; }
        public MapTile[][] Tiles { get; }
        public IReadOnlyCollection<MapRegion> WalkableRegions => _walkableRegions;
        public IReadOnlyCollection<MapRegion> BlockingRegions => _blockingRegions;

        public IEnumerable<MapTile> GetTiles() => Tiles.SelectMany(c => c);
        public MapTile GetTileAt(Point position) => GetTileAt(position.X, position.Y);
        public MapTile GetTileAt(int x, int y) => Tiles[x][y];
        public IEnumerable<MapTile> GetWalkableTiles() => Tiles.SelectMany(c => c).Where(c => c.IsWalkable);
        public IEnumerable<MapTile> GetBlockingTiles() => Tiles.SelectMany(c => c).Where(c => c.IsBlocking);
        
        public void ProcessTiles(Action<MapTile> processAction)
        {
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    processAction(Tiles[x][y]);
                }
            }
        }

        internal void Initialize()
        {
            bool success;
            
            do
            {
                success = CreateMap(_reservedPoints);
            }
            while (!success);
            
            // Generation may leave IsVisited set, and GetRegion skips visited tiles. The walkable
            // pass marks only walkable tiles, so the blocking pass that follows still finds every
            // blocking tile unvisited.
            ProcessTiles(tile => tile.IsVisited = false);
            _walkableRegions.Clear();
            _blockingRegions.Clear();
            _walkableRegions.AddRange(GetRegions(true));
            _blockingRegions.AddRange(GetRegions(false));
        }

        protected void RandomProcessTiles(Action<MapTile> processAction)
        {
            var list = Tiles
                .SelectMany(column => column)
                .ToList();
            list.shuffle();
            
            for (int i = 0; i < list.Count; i++)
            {
                processAction.Invoke(list[i]);
            }
        }

        /// <summary>
        /// Each unvisited tile of the wanted kind seeds a region, and its flood marks every tile it
        /// reaches as visited. Provided the flags were cleared first, each matching tile ends up in
        /// exactly one region.
        /// </summary>
        protected IReadOnlyCollection<MapRegion> GetRegions(bool walkableRegions)
        {
            var result = new List<MapRegion>();
            
            ProcessTiles(tile =>
            {
                if (tile.IsWalkable == walkableRegions && !tile.IsVisited)
                {
                    var newRegion = GetRegion(tile);
                    result.Add(newRegion);
                }
            });
            
            return result;
        }

        /// <summary>
        /// Integer line walk: each pass takes one step along the longer axis. The accumulator
        /// starts at half that length and grows by the shorter one; when it reaches the longer
        /// length it triggers a step on the shorter axis. For example, (0,0) to (4,2) gives (0,0),
        /// (1,1), (2,1), (3,2) and then the target (4,2). Equal source and target give only the
        /// target.
        /// </summary>
        protected IReadOnlyCollection<MapTile> GetStraightPath(MapTile sourceTile, MapTile targetTile, bool guaranteeCardinalAccess)
        {
            var tiles = new List<MapTile>();
            var bonusTiles = new List<MapTile>();

            int x = sourceTile.X;
            int y = sourceTile.Y;
            
            int dx = targetTile.X - sourceTile.X;
            int dy = targetTile.Y - sourceTile.Y;
            bool inverted = false;
            int step    = Math.Sign(dx);
            int gradientStep = Math.Sign(dy);
            
            int longest  = Math.Abs(dx);
            int shortest = Math.Abs(dy);
            if (longest < shortest)
            {
                inverted = true;
                longest = Math.Abs(dy);
                shortest = Math.Abs(dx);
                step = Math.Sign(dy);
                gradientStep = Math.Sign(dx);
            }
            
            int gradientAccumulation = longest / 2;
            for (int i = 0; i < longest; i++)
            {
                var tile = Tiles[x][y];
                tiles.Add(tile);
                tile.DebugType = MapTileDebugType.Path;
                
                if (inverted) 
                {
                    y += step;
                }
                else
                {
                    x += step;
                }
                
                gradientAccumulation += shortest;
                if (gradientAccumulation >= longest)
                {
                    if (inverted) 
                    {
                        x += gradientStep;
                    }
                    else
                    {
                        y += gradientStep;
                    }
                    gradientAccumulation -= longest;
                }
            }

            
            tiles.Add(targetTile);
            targetTile.DebugType = MapTileDebugType.Path;

            // For each diagonal step between consecutive line tiles, the tile at the later one's X
            // and the earlier one's Y is added, so the path can be walked with cardinal moves;
            // (0,0) to (1,1) adds (1,0). These extra tiles come after the line tiles, not in
            // walking order.
            if (guaranteeCardinalAccess && tiles.Count > 1)
            {
                for (int i = 1; i < tiles.Count; i++)
                {
                    var tile1 = tiles[i];
                    var tile2 = tiles[i - 1];
                    
                    if (tile1.X != tile2.X && tile1.Y != tile2.Y)
                    {
                        var bonusTile = Tiles[tile1.X][tile2.Y];
                        bonusTiles.Add(bonusTile);
                        bonusTile.DebugType = MapTileDebugType.ExtraPath;
                    }
                }
            }
            
            return tiles.Concat(bonusTiles).ToList();
        }

        protected void ResetVisitedTiles()
        {
            ProcessTiles(tile => tile.IsVisited = false);
        }

        /// <summary>
        /// With the default inset, a tile is on the edge when X is 0 or Width - 1, or Y is 0 or
        /// Height - 1.
        /// </summary>
        protected bool IsEdgeTile(MapTile tile, int inset = 1)
        {
            return tile.X < inset || tile.X == Width - inset ||
                   tile.Y < inset || tile.Y == Height - inset;
        }

        protected bool IsInteriorTile(MapTile tile)
        {
            return !IsEdgeTile(tile);
        }

        /// <summary>
        /// Cellular pass over the eight neighbours: fewer than 4 walls makes a tile walkable, more
        /// than 4 makes it blocking, and exactly 4 leaves it as it is. Tiles change in place in
        /// shuffled order, so later tiles see earlier changes. Off-map neighbours count as walls,
        /// so a corner tile, with 5 missing neighbours, always becomes blocking.
        /// </summary>
        protected void SmoothMap()
        {
            RandomProcessTiles(tile =>
            {
                var wallCount = GetSurroundingWallCount(tile.X, tile.Y);
                if (wallCount < 4)
                {
                    tile.IsWalkable = true;
                }
                else if (wallCount > 4)
                {
                    tile.IsWalkable = false;
                }
            });
        }
        
        private int GetSurroundingWallCount(int x, int y)
        {
            return GetTileAt(x, y)
                .NeighborTiles
                .Count(c => c == null || c.IsBlocking);
        }

        /// <summary>
        /// Builds tiles column by column and links each one both ways to its already built
        /// neighbours in the previous column and the row before. Slot layout as (dx, dy): 0 (-1,0),
        /// 1 (-1,-1), 2 (0,-1), 3 (1,-1), 4 (1,0), 5 (1,1), 6 (0,1), 7 (-1,1). Slots facing off the
        /// map are never set.
        /// </summary>
        private MapTile[][] InitializeTileArray()
        {
            var tiles = new MapTile[Width][].Select(_ => new MapTile[Height]).ToArray();
            
            for (int x = 0; x < Width; x++)
            {
                for (int y = 0; y < Height; y++)
                {
                    var tile = new MapTile(x, y);

                    if (y > 0)
                    {
                        tile.NeighborTiles[2] = tiles[x][y - 1];
                        tiles[x][y - 1].NeighborTiles[6] = tile;
                    }

                    if (x > 0)
                    {
                        tile.NeighborTiles[0] = tiles[x - 1][y];
                        tiles[x - 1][y].NeighborTiles[4] = tile;

                        if (y > 0)
                        {
                            tile.NeighborTiles[1] = tiles[x - 1][y - 1];
                            tiles[x - 1][y - 1].NeighborTiles[5] = tile;
                        }

                        if (y < Height - 1)
                        {
                            tile.NeighborTiles[7] = tiles[x - 1][y + 1];
                            tiles[x - 1][y + 1].NeighborTiles[3] = tile;
                        }
                    }

                    tiles[x][y] = tile;
                }
            }
            return tiles;
        }

        /// <summary>
        /// Breadth-first flood over cardinal neighbours that share the start tile's walkability.
        /// Tiles, the start too, are marked visited when queued rather than when dequeued.
        /// </summary>
        private MapRegion GetRegion(MapTile startingTile)
        {
            var tiles = new List<MapTile>();
            var queue = new Queue<MapTile>();
            queue.Enqueue(startingTile);
            startingTile.IsVisited = true;

            while (queue.Count > 0)
            {
                var tile = queue.Dequeue();
                tiles.Add(tile);

                foreach (var neighbor in tile.GetCardinalNeighborTiles()) 
                {
                    if (!neighbor.IsVisited && neighbor.IsWalkable == startingTile.IsWalkable) 
                    {
                        queue.Enqueue(neighbor);
                        neighbor.IsVisited = true;
                    }
                }
            }
            
            return new MapRegion(tiles, startingTile.IsWalkable);
        }

        /// <summary>
        /// Prints one line per y with x running across. A debug type other than the four cases
        /// prints nothing, which shortens its line.
        /// </summary>
        public override string ToString()
        {
            var stringBuilder = new StringBuilder();
            
            for (int y = 0; y < Tiles[0].Length; y++)
            {
                var sb = new StringBuilder();
                for (int x = 0; x < Tiles.Length; x++)
                {
                    string printC = "";
                    switch (Tiles[x][y].DebugType)
                    {
                        case MapTileDebugType.Wall: printC = "#";
                            break;
                        case MapTileDebugType.Room: printC = ".";
                            break;
                        case MapTileDebugType.Path: printC = "-";
                            break;
                        case MapTileDebugType.ExtraPath: printC = "+";
                            break;
                    }
                    sb.Append(printC);
                }
                stringBuilder.AppendLine(sb.ToString());
            }

            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// CreateMap throws NotSupportedException, so calling Initialize on this type throws.
    /// </summary>
    public class SerializableRogueMap : RogueMap
    {
        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            throw new NotSupportedException();
        }

        public SerializableRogueMap(int width, int height, MapTile[][] tiles) : base(width, height, tiles) { }
    }
}
