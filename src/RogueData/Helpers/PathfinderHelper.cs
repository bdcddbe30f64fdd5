/*
 * Finds a path of map tiles from one entity's position to another's on the current level's map, by
 * Dijkstra, A* or breadth-first search. Each search starts with Initialize, which clears the
 * queues, resets every tile's pathfinding state and looks up the two tiles. The search then writes
 * CostSoFar and PreviousTile onto the tiles it reaches, and GetPath follows PreviousTile back from
 * the found target. Since this state lives on the map's tiles, each new search wipes the links
 * left by the one before.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueData.Maps;

namespace RogueData.Helpers
{
    public class PathfinderHelper
    {
        private readonly SimplePriorityQueue<MapTile> _priorityQueue = new SimplePriorityQueue<MapTile>();
        private readonly Queue<MapTile> _queue = new Queue<MapTile>();

        private MapTile _sourceTile;
        private MapTile _targetTile;
        /// <summary>
        /// Set by a search only when the target tile is dequeued; it stays null when the target
        /// cannot be reached.
        /// </summary>
        private MapTile _foundTargetTile;

        public IReadOnlyList<MapTile> DijkstraSearch(IRogueEntity sourceEntity, IRogueEntity targetEntity)
        {
            Initialize(sourceEntity, targetEntity);
            
            _priorityQueue.Enqueue(_sourceTile, 0);
            while (_priorityQueue.Any())
            {
                var current = _priorityQueue.Dequeue();
                if (CheckForSuccess(current))
                {
                    break;
                }

                // Tiles already reached stay among the neighbours, so a cheaper route updates them.
                foreach (var neighbor in GetValidNeighborTiles(current, sourceEntity.Game.Settings))
                {
                    int newCost = current.CostSoFar + neighbor.Cost;
                    // int.MinValue is taken to mean not yet reached. Otherwise the tile is
                    // requeued only on a strictly cheaper route: current at 3 and neighbour Cost 2
                    // give 5, which replaces an earlier 6 but not an earlier 5.
                    if (neighbor.CostSoFar == int.MinValue || newCost < neighbor.CostSoFar) {
                        _priorityQueue.Enqueue(neighbor, newCost);
                        neighbor.CostSoFar = newCost;
                        neighbor.PreviousTile = current;
                    }
                }
            }

            // With an unreachable target, _foundTargetTile is null and GetPath returns an empty
            // list.
            return GetPath(_sourceTile, _foundTargetTile);
        }
        
        public IReadOnlyList<MapTile> AStarSearch(IRogueEntity sourceEntity, IRogueEntity targetEntity)
        {
            Initialize(sourceEntity, targetEntity);

            _priorityQueue.Enqueue(_sourceTile, 0);
            while (_priorityQueue.Any())
            {
                var current = _priorityQueue.Dequeue();
                if (CheckForSuccess(current))
                {
                    break;
                }

                foreach (var neighbor in GetValidNeighborTiles(current, sourceEntity.Game.Settings))
                {
                    int newCost = current.CostSoFar + neighbor.Cost;
                    if (neighbor.CostSoFar == int.MinValue || newCost < neighbor.CostSoFar) 
                    {
                        neighbor.CostSoFar = newCost;
                        var distanceToTarget = neighbor.Point.GetDistanceTo(_targetTile.Point);
                        // Priority adds the distance estimate to the cost so far and is cut to
                        // int, so cost 5 and distance 3.6 give 8. CostSoFar itself keeps only the
                        // cost.
                        float priority = newCost + distanceToTarget;
                        _priorityQueue.Enqueue(neighbor, (int) priority);
                        neighbor.PreviousTile = current;
                    }
                }
            }

            if (_foundTargetTile == null)
            {
                return new List<MapTile>();
            }
            return GetPath(_sourceTile, _foundTargetTile);
        }

        public IReadOnlyList<MapTile> BreadthFirstSearch(IRogueEntity sourceEntity, IRogueEntity targetEntity)
        {
            Initialize(sourceEntity, targetEntity);

            _queue.Enqueue(_sourceTile);
            while (_queue.Any())
            {
                var current = _queue.Dequeue();
                // Breadth-first order ignores tile Cost, so the path found has the fewest steps,
                // not the lowest cost.
                if (current.Equals(_targetTile))
                {
                    _foundTargetTile = current;
                    break;
                }

                // Tiles that already have a PreviousTile are skipped, so each tile keeps the first
                // predecessor that reached it.
                foreach (var neighbor in GetValidNeighborTiles(current, sourceEntity.Game.Settings).Where(n => n.PreviousTile == null)) 
                {
                    neighbor.PreviousTile = current;
                    _queue.Enqueue(neighbor);
                }
            }

            return GetPath(_sourceTile, _foundTargetTile);
        }

        private bool CheckForSuccess(MapTile tile)
        {
            bool hasFound = tile.Equals(_targetTile);
            if (hasFound)
            {
                _foundTargetTile = tile;
            }

            return hasFound;
        }
        
        private void Initialize(IRogueEntity source, IRogueEntity target)
        {
            _priorityQueue.Clear();
            _queue.Clear();
            _sourceTile = null;
            _foundTargetTile = null;
            
            source.Game.CurrentLevel.Map.ProcessTiles(c => c.ResetPathfinding());
            _sourceTile = source.Game.CurrentLevel.Map.GetTileAt(source.Position);
            _targetTile = source.Game.CurrentLevel.Map.GetTileAt(target.Position);
            // The target tile is read from the source entity's map, so both entities are taken to
            // be on the current level. Setting the source's CostSoFar to 1 marks it as reached, so
            // its neighbours' costs build from 1 and it is never treated as unreached.
            _sourceTile.CostSoFar = 1;
        }

        /// <summary>
        /// Walkable neighbours, diagonal ones only when diagonal movement is allowed; tiles already
        /// reached are included.
        /// </summary>
        public static IEnumerable<MapTile> GetValidNeighborTiles(MapTile current, RogueSettings settings)
        {
            return current
                .SafeNeighborTiles
                .Where(c => c.IsWalkable 
                    && (settings.AllowDiagonalMovement || c.Point.IsCardinalOffsetFrom(current.Point)))
                .ToList();
        }

        /// <summary>
        /// Walks PreviousTile links back from target, stopping at null, at source, or at a tile
        /// with no predecessor, then reverses. The result runs from the first step to target and
        /// excludes source: links B to A to S give [A, B], and a target equal to source gives an
        /// empty list.
        /// </summary>
        public static IReadOnlyList<MapTile> GetPath(MapTile source, MapTile target)
        {
            var path = new List<MapTile>();

            var temp = target;
            while (temp != null && !temp.Equals(source) && temp.PreviousTile != null)
            {
                path.Add(temp);
                temp =  temp.PreviousTile;
            }

            path.Reverse();
            return path;
        }

        public static void RenderPoints(IReadOnlyList<Point> points, int tileSize, Color renderColor, Graphics graphics)
        {
            for (int i = 0; i < points.Count; i++)
            {
                var worldPos = points[i].ToWorldPosition();
                graphics.batcher.drawRect(new Rectangle((int)worldPos.X, (int)worldPos.Y, tileSize, tileSize), renderColor);
            }
        }
    }
}
