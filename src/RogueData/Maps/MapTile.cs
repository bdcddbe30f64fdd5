using MelriTec;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using RogueData.ECS;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Maps
{
    public sealed class MapTile : IEquatable<MapTile>
    {
        // Collection of entities at this location.
        private readonly HashSet<IRogueEntity> _entities = new HashSet<IRogueEntity>();

        private bool _isWalkable;

        /// <summary>
        /// Define a new tile at the indicated coordinates.
        /// </summary>
        public MapTile(int x, int y)
        {
            X = x;
            Y = y;
            // X and Y never change, so this Point stays in step with them.
            Point = new Point(x, y);

            // Eight slots, one per surrounding square; a slot stays null where no neighbor was
            // linked.
            NeighborTiles = new MapTile[8];

            // Starts at int.MaxValue so that any real path cost found for this tile is lower.
            CostSoFar = int.MaxValue;
        }

        /// <summary>
        /// The x-ordinate of the map tile.
        /// </summary>
        public int X { get; }

        /// <summary>
        /// The y-ordinate of the map tile.
        /// </summary>
        public int Y { get; }

        /// <summary>
        /// Gets or sets whether tile can ever be entered.
        /// </summary>
        public bool IsWalkable
        {
            get => _isWalkable;
            set
            {
                _isWalkable = value;
                // DebugType is overwritten on every walkability change, so a value set directly
                // lasts only until IsWalkable is next set.
                DebugType = value ? MapTileDebugType.Room : MapTileDebugType.Wall;
            }
        }

        /// <summary>
        /// List of all entities at this tile.
        /// </summary>
        [JsonIgnore]
        public IReadOnlyCollection<IRogueEntity> Entities => _entities;

        /// <summary>
        /// Returns a Point that is equivalent to the current X and Y values.
        /// </summary>
        [JsonIgnore]
        public Point Point { get; }

        /// <summary>
        /// Returns whether tile cannot be entered.
        /// </summary>
        [JsonIgnore]
        public bool IsBlocking => !IsWalkable;

        /// <summary>
        /// Flag used for testing/debugging.
        /// </summary>
        [JsonIgnore]
        public MapTileDebugType DebugType { get; set; }


        /// <summary>
        /// Is the tile in question = to this tile?
        /// </summary>
        public bool Equals(MapTile other) => Point.Equals(other?.Point);

        /// <summary>
        /// Is the object = to this tile?
        /// </summary>
        public override bool Equals(object obj) => Equals(obj as MapTile);

        /// <summary>
        /// Get Hash Code for tile based solely on its Point value.
        /// </summary>
        public override int GetHashCode() => unchecked(1861411795 * -1521134295) + Point.GetHashCode();

        /// <summary>
        /// Flag that indicates that the Map Tile has been visited in the FindPath function.
        /// </summary>
        [JsonIgnore]
        public bool IsVisited { get; set; }

        /// <summary>
        /// Keeps track of the tile we came from when visiting this tile in the FindPath function.
        /// </summary>
        [JsonIgnore]
        public MapTile PreviousTile { get; set; }

        /// <summary>
        /// Keeps track of the cost from the start node to this node.
        /// </summary>
        [JsonIgnore]
        public int CostSoFar { get; set; }

        /// <summary>
        /// Keeps track of the "cost" of this node.
        /// </summary>
        [JsonIgnore]
        public int Cost { get; set; }

        /// <summary>
        /// Reset the variables for a new search.
        /// </summary>
        public void ResetPathfinding()
        {
            IsVisited = false;
            PreviousTile = null;
            CostSoFar = int.MinValue;
        }

        /// <summary>
        /// Is the tile passable by this entity?
        /// </summary>
        public bool IsPassableBy(IRogueEntity entity)
        {
            // All() on an empty set is true, so a tile with no entities passes anyone. IsWalkable
            // is not checked here.
            return _entities.All(e => entity.CanInteractWith(e, ECS.InteractionTypes.PassThrough));
        }

        /// <summary>
        /// Adds an entity that is trying to enter this tile.
        /// </summary>
        internal void AddEntity(IRogueEntity entity)
        {
            // The set ignores an entity that is already present.
            _entities.Add(entity);
        }

        /// <summary>
        /// Removes an entity from this tile.
        /// </summary>
        internal bool RemoveEntity(IRogueEntity entity)
        {
            // Returns false when the entity was not on this tile.
            return _entities.Remove(entity);
        }

        /// <summary>
        /// Neighbors.
        /// </summary>
        [JsonIgnore]
        public MapTile[] NeighborTiles { get; }

        /// <summary>
        /// Builds a new array on every read, with the null slots left out.
        /// </summary>
        [JsonIgnore]
        public MapTile[] SafeNeighborTiles => NeighborTiles.WhereNotNull().ToArray();

        /// <summary>
        /// Returns every other neighbor, skipping empty slots.
        /// </summary>
        public MapTile[] GetCardinalNeighborTiles()
        {
            var neighbors = new List<MapTile>();
            // Reads only slots 0, 2, 4 and 6, so the result holds at most four tiles.
            for(var i = 0; i < NeighborTiles.Length; i += 2)
            {
                if (NeighborTiles[i] != null)
                    neighbors.Add(NeighborTiles[i]);
            }
            return neighbors.ToArray();
        }

        /// <summary>
        /// True for walkable and blocking tiles alike when any linked neighbor differs in
        /// walkability; null slots never count.
        /// </summary>
        public bool IsRegionEdgeTile()
        {
            bool isEdge = false;
            for (int i = 0; i < NeighborTiles.Length; i++)
            {
                if (NeighborTiles[i] != null && NeighborTiles[i].IsWalkable != this.IsWalkable)
                {
                    isEdge = true;
                    break;
                }
            }
            return isEdge;
        }

        public override string ToString()
        {
            return $"Point: {X} {Y}, Walkable: {IsWalkable}";
        }
    }
}
