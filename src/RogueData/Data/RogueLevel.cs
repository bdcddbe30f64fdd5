/*
 * Holds one dungeon level: its map, a pathfinding grid sized to that map, and the entities on the
 * map's tiles, which are the only entity store here, so every query walks the tiles. Entities join
 * through AddEntity, which sets their Level, places them on the tile at their Position and stamps
 * any LevelExit with this level's Id. SetPathfinding and SetVisibilityBlockers build caches from
 * environment entities and are not refreshed on their own. StoreEntities and RestoreEntities
 * disable or re-enable every entity and pull or push its renderables in the ECS manager's
 * per-layer lists.
 */
using Microsoft.Xna.Framework;
using Nez;
using Nez.AI.Pathfinding;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueData.Maps;
using RogueCore;
using RogueCore.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Data
{
    public class RogueLevel
    {
        /// <summary>
        /// Points whose environment entities block sight; filled by SetVisibilityBlockers and never
        /// cleared, so repeated calls only add points.
        /// </summary>
        private readonly HashSet<Point> _visibilityBlockers = new HashSet<Point>();

        /// <summary>
        /// Builds the level from saved data, then converts and adds the saved entities so each
        /// lands on its tile with this level as its Level.
        /// </summary>
        public RogueLevel(LevelData levelData) : this(levelData.LevelName, levelData.Map,
            levelData.Id)
        {
            var entities = levelData.Entities.ToEntities().ToList();
            AddEntities(entities);
        }

        public RogueLevel(string name, RogueMap map, Guid id = default(Guid))
        {
            Name = name;
            Map = map;
            // An omitted id (the default Guid) is replaced with a new one, so saved levels keep
            // their id while new levels get a unique one.
            Id = id.Equals(default(Guid)) ? Guid.NewGuid() : id;
            // The grid takes the map's size and the diagonal-movement setting from the Nez service
            // container, so RogueSettings must be registered before any level is built.
            PathFinder = new WeightedGridGraph(map.Width, map.Height,
                Core.services.GetService<RogueSettings>().AllowDiagonalMovement);
        }

        /// <summary>
        /// Second name for the same PathFinder grid.
        /// </summary>
        public WeightedGridGraph Pathfinder => PathFinder;

        public string Name { get; }

        public Guid Id { get; }

        public RogueMap Map { get; private set; }

        public int Seed { get; set; }

        public WeightedGridGraph PathFinder { get; }

        public bool DoesBlockVisibility(Point mapPoint)
        {
            return _visibilityBlockers.Contains(mapPoint);
        }

        public void SetVisibilityBlockers()
        {
            // Only entities that are environment and report the ViewBlocking interaction type
            // count; their positions become blockers.
            var entities = GetEntities().Where(e => e.IsEnvironment() && e.IsInteractionTypeOf(InteractionTypes.ViewBlocking)).ToList();
            for (var i = 0; i < entities.Count; i++)
            {
                _visibilityBlockers.Add(entities[i].Position);
            }
        }

        public void SetPathfinding()
        {
            // Walls are cleared first so a rebuild reflects current blocking entities instead of
            // piling up old positions.
            PathFinder.walls.Clear();
            foreach (var position in GetEntities().Where(e => e.IsBlockingEnvironment()).Select(e => e.Position))
            {
                PathFinder.walls.Add(position);
            }
        }

        public IEnumerable<IRogueEntity> GetEntities()
        {
            // Flattens every tile's entities lazily; the methods here take a ToList copy before
            // changing entities while iterating.
            return Map.GetTiles().SelectMany(c => c.Entities);
        }

        public IEnumerable<IRogueEntity> GetEntities(Point point)
        {
            return Map.GetTileAt(point).Entities;
        }

        public IEnumerable<IRogueEntity> GetEntities(int x, int y)
        {
            return Map.GetTileAt(x, y).Entities;
        }

        public void AddEntities(IReadOnlyList<IRogueEntity> entities)
        {
            for (var i = 0; i < entities.Count; i++)
            {
                AddEntity(entities[i]);
            }
        }

        public void AddEntity(IRogueEntity entity)
        {
            // The tile is chosen from the entity's current Position, so Position must already be
            // the target point.
            entity.Level = this;
            Map.GetTileAt(entity.Position).AddEntity(entity);
            var exits = entity.GetComponents<LevelExit>();
            // Every LevelExit on the entity records this level's Id.
            foreach (var exit in exits) exit.LevelId = Id;
        }

        public bool RemoveEntity(IRogueEntity entity)
        {
            // The tile is found from the entity's current Position, so it must match where the
            // entity was added; the result reports whether that tile held it.
            entity.Level = null;
            return Map.GetTileAt(entity.Position).RemoveEntity(entity);
        }

        public void MoveEntity(IRogueEntity entity, Point fromPosition)
        {
            // The entity's Position must already be the destination; fromPosition names the tile
            // it is leaving.
            var fromTilePoint = fromPosition;
            var toTilePoint = entity.Position;
            Map.GetTileAt(fromTilePoint).RemoveEntity(entity);
            Map.GetTileAt(toTilePoint).AddEntity(entity);
        }

        /// <summary>
        /// Re-enables every entity and registers all its renderables, derived types included, back
        /// into the manager.
        /// </summary>
        public void RestoreEntities(RogueEcsManager ecsManager)
        {
            var entities = GetEntities().ToList();
            for (var i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];
                entity.IsEnabled = true;
                var renderables = entity.GetComponents<RogueRenderableComponent>(true);
                for (var j = 0; j < renderables.Count; j++)
                {
                    var renderable = renderables[j];
                    // The render layer's integer value indexes Renderables, so a Characters (4)
                    // renderable goes into Renderables[4].
                    ecsManager.Renderables[(int) renderable.RenderLayer].Add(renderable);
                }
            }
        }

        /// <summary>
        /// Mirror of RestoreEntities: disables each entity and takes its renderables out of the
        /// per-layer lists.
        /// </summary>
        public void StoreEntities(RogueEcsManager ecsManager)
        {
            var entities = GetEntities().ToList();
            for (var i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];
                entity.IsEnabled = false;
                var renderables = entity.GetComponents<RogueRenderableComponent>(true);
                for (var j = 0; j < renderables.Count; j++)
                {
                    var renderable = renderables[j];
                    ecsManager.Renderables[(int) renderable.RenderLayer].Remove(renderable);
                }
            }
        }

        public void TransferPlayerEntities(IRogueEntity player, RogueLevel toLevel, Point newPlayerPosition)
        {
            // The player moves together with every item in its Inventory, if it has one.
            var entities = new List<IRogueEntity> {player};
            var inventory = player.GetComponent<Inventory>();
            if (inventory != null) entities.AddRange(inventory.GetItems());

            for (var i = 0; i < entities.Count; i++)
            {
                var entity = entities[i];
                entity.Position = Point.Zero; // This will ensure removal
                RemoveEntity(entity);
            }

            // Only the player gets the new position; the items keep Point.Zero when added to the
            // destination.
            player.Position = newPlayerPosition;
            var movement = player.GetComponent<Movement>();
            // Resets the movement direction so the player arrives with no direction set.
            if (movement != null) movement.Direction = RogueDirections.None;

            // AddEntities sets toLevel as each entity's Level and stamps their exits with
            // toLevel's Id.
            toLevel.AddEntities(entities);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
