/*
 * Builds a map whose interior tiles are all made walkable, leaving the tiles IsInteriorTile
 * rejects as they were. It takes no reserved points into account and always reports success.
 */
using DebugUtils;
using System.Collections.Generic;

namespace RogueData.Maps
{
    public class EmptyRoomMap : RogueMap
    {
        private EmptyRoomMap(int width, int height) : base(width, height) { }

        protected override bool CreateMap(IEnumerable<MapPoint> reservedPoints)
        {
            ProcessTiles(tile =>
            {
                if (IsInteriorTile(tile))
                {
                    tile.IsWalkable = true;
                }
            });

            return true;
        }

        public static RogueMap Create(int width, int height)
        {
            // The DebugTimer spans both construction and Initialize.
            using (new DebugTimer($"Create {nameof(EmptyRoomMap)}"))
            {
                var tilemap = new EmptyRoomMap(width, height);
                tilemap.Initialize();
                return tilemap;
            }
        }
    }
}
