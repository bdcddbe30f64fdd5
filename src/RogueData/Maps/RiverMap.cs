/*
 * Makes a map that is all floor apart from one blocked, winding line crossing it from the left
 * column to the right column. Create builds the map and runs Initialize before returning it,
 * inside a debug timer.
 */
using DebugUtils;
using Microsoft.Xna.Framework;
using Nez;
using RogueData.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Maps
{
    public class RiverMap : RogueMap
    {
        private RiverMap(int width, int height) : base(width, height) { }

        /// <summary>
        /// Starts all walkable and blocks a winding path from the left edge to the right edge. It
        /// fails when the path is empty.
        /// </summary>
        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            ProcessTiles(tile => { tile.IsWalkable = true; });

            // The two ends are drawn independently, each a row from 0 to Height - 1, so the line
            // can start at row 3 and end at row 17.
            var first = Random.nextInt(Height);
            var last = Random.nextInt(Height);

            var startPoint = new Point(0, first);
            // Width - 1 is the last column, so the path spans the full width.
            var endPoint = new Point(Width - 1, last);
            var path = MapHelper.GetWindingPath(startPoint, endPoint, Width, Height);

            for (var i = 0; i < path.Count; i++)
            {
                // A point repeated in the path just blocks the same tile again.
                GetTileAt(path[i]).IsWalkable = false;
            }

            return path.Any();
        }

        public static RogueMap Create(int width, int height)
        {
            using (new DebugTimer($"Create {nameof(RiverMap)}"))
            {
                var tilemap = new RiverMap(width, height);
                tilemap.Initialize();
                return tilemap;
            }
        }
    }
}
