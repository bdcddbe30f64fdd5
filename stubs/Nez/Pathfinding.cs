// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using System.Collections;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Nez
{
    /// <summary>Min-priority queue; duplicates allowed, equal priorities leave in insertion order.</summary>
    public class SimplePriorityQueue<T> : IEnumerable<T>
    {
        readonly PriorityQueue<T, (float priority, long order)> _queue = new PriorityQueue<T, (float, long)>();
        long _order;

        public void Enqueue(T item, float priority) => _queue.Enqueue(item, (priority, _order++));

        public T Dequeue() => _queue.Dequeue();

        public void Clear() => _queue.Clear();

        public IEnumerator<T> GetEnumerator()
        {
            foreach (var (element, _) in _queue.UnorderedItems)
                yield return element;
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}

namespace Nez.AI.Pathfinding
{
    using System.Linq;

    /// <summary>Grid graph: walls and off-grid cells are impassable, entering a weighted cell costs 5, any other 1.</summary>
    public class WeightedGridGraph
    {
        static readonly Point[] CardinalDirs = { new Point(1, 0), new Point(0, -1), new Point(-1, 0), new Point(0, 1) };
        static readonly Point[] CompassDirs =
        {
            new Point(1, 0), new Point(0, -1), new Point(-1, 0), new Point(0, 1),
            new Point(1, -1), new Point(-1, -1), new Point(-1, 1), new Point(1, 1)
        };

        public HashSet<Point> walls = new HashSet<Point>();
        public HashSet<Point> weightedNodes = new HashSet<Point>();

        readonly int _width, _height;
        readonly Point[] _dirs;

        public WeightedGridGraph(int width, int height, bool allowDiagonalSearch = false)
        {
            _width = width;
            _height = height;
            _dirs = allowDiagonalSearch ? CompassDirs : CardinalDirs;
        }

        /// <summary>Dijkstra; the path runs from start to goal inclusive, or null when there is none.</summary>
        public List<Point> search(Point start, Point goal)
        {
            if (!isPassable(start) || !isPassable(goal))
                return null;

            var cost = new Dictionary<Point, int> { [start] = 0 };
            var cameFrom = new Dictionary<Point, Point>();
            var frontier = new SimplePriorityQueue<Point>();
            frontier.Enqueue(start, 0);
            var closed = new HashSet<Point>();

            var found = false;
            while (frontier.Any())
            {
                var current = frontier.Dequeue();
                if (!closed.Add(current))
                    continue;
                if (current == goal)
                {
                    found = true;
                    break;
                }

                foreach (var dir in _dirs)
                {
                    var next = new Point(current.X + dir.X, current.Y + dir.Y);
                    if (!isPassable(next) || closed.Contains(next))
                        continue;
                    var newCost = cost[current] + (weightedNodes.Contains(next) ? 5 : 1);
                    if (!cost.TryGetValue(next, out var oldCost) || newCost < oldCost)
                    {
                        cost[next] = newCost;
                        cameFrom[next] = current;
                        frontier.Enqueue(next, newCost);
                    }
                }
            }

            if (!found)
                return null;

            var path = new List<Point> { goal };
            var step = goal;
            while (step != start)
            {
                step = cameFrom[step];
                path.Add(step);
            }
            path.Reverse();
            return path;
        }

        bool isPassable(Point p) => p.X >= 0 && p.X < _width && p.Y >= 0 && p.Y < _height && !walls.Contains(p);
    }
}

namespace Nez.AI.BehaviorTrees
{
    public class BehaviorTree<T>
    {
    }
}

namespace Nez.Sprites
{
    public class Sprite : Component
    {
    }
}

namespace Nez.Console
{
    public class DebugConsole
    {
        public static DebugConsole instance { get; } = new DebugConsole();

        public bool isOpen => false;
    }
}

// Named by a using directive in the game; nothing in it is used. A namespace exists in an
// assembly only through a type, hence the empty internal class.
namespace NezSpriteBatchExtensions
{
    internal static class NamespaceMarker
    {
    }
}
