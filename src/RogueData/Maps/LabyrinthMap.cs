/*
 * Copies a maze of the same size and opens a walkable deposit area in the middle. It then tries up
 * to 1000 times to add 2 by 2 loot rooms at random spots that overlap neither the deposit nor any
 * stored room. Each placed room is appended, grown by one tile on each side, to the list the
 * caller passed in. Rooms already in that list count toward the target and block overlaps.
 */
using DebugUtils;
using Nez;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Maps
{
    public class LabyrinthMap : RogueMap
    {
        private readonly int _numLootRooms;
        private readonly IList<RectangleF> _lootRooms;

        private LabyrinthMap(
            int columns,
            int rows,
            int numLootRooms,
            IList<RectangleF> lootRooms) : base(columns, rows)
        {
            _numLootRooms = numLootRooms;
            _lootRooms = lootRooms;
        }

        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            // Only tile walkability is copied from the maze; the maze map itself is not kept.
            var mazeTileMap = MazeMap.Create(Width, Height);

            foreach (var mazeTile in mazeTileMap.GetTiles())
            {
                GetTileAt(mazeTile.X, mazeTile.Y).IsWalkable = mazeTile.IsWalkable;
            }

            // On a 50 by 40 map the deposit is 10 by 8 at (20, 16).
            var depositWidth = (int)System.Math.Floor(Width * .2);
            var depositHeight = (int)System.Math.Floor(Height * .2);
            var depositArea = new RectangleF(Width / 2 - depositWidth / 2, Height / 2 - depositHeight / 2, depositWidth, depositHeight);

            SetTilesWalkable(depositArea);

            // The loop ends once the list holds the requested number of rooms, or after 1000
            // attempts even if rooms are still missing.
            for (var iter = 1000; _lootRooms.Count < _numLootRooms && iter > 0; iter--)
            {
                var roomWidth = 2;
                var roomHeight = 2;

                var x = Random.range(1, Width - (roomWidth) - 1);
                var y = Random.range(1, Height - (roomHeight) - 1);

                var lootArea = new RectangleF(x, y, roomWidth, roomHeight);
                if (lootArea.intersects(depositArea) || !_lootRooms.All(r => !r.intersects(lootArea)))
                {
                    continue;
                }

                SetTilesWalkable(lootArea);
                // The stored rectangle includes a one-tile margin, so later rooms cannot sit right
                // next to this one.
                lootArea.inflate(1, 1);
                _lootRooms.Add(lootArea);
            }

            return true;
        }

        /// <summary>
        /// Both bounds are inclusive, so a rectangle of width 2 at x = 5 opens columns 5, 6 and 7,
        /// and a 2 by 2 room opens 3 by 3 tiles.
        /// </summary>
        private void SetTilesWalkable(RectangleF area)
        {
            for (var x = area.left; x <= area.right; x++)
            {
                for (var y = area.top; y <= area.bottom; y++)
                {
                    GetTileAt((int)x, (int)y).IsWalkable = true;
                }
            }
        }

        public static RogueMap Create(int columns, int rows, int numLootRooms, IList<RectangleF> lootRooms)
        {
            using (new DebugTimer($"Create {nameof(LabyrinthMap)}"))
            {
                var tilemap = new LabyrinthMap(columns, rows, numLootRooms, lootRooms);

                tilemap.Initialize();

                return tilemap;
            }
        }
    }
}
