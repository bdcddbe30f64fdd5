/*
 * Draws a minimap for the current level's map over the UI element whose name matches
 * Settings.MiniMapUiElement, located once in the constructor. Each render fills the element with
 * the background colour, draws one small square per tile coloured by that tile's topmost entity,
 * and outlines the area with a 2-pixel border. It also sets the element's height from the map's
 * aspect so cells stay square.
 */
using Microsoft.Xna.Framework;
using Nez;
using RogueData.ECS;
using RogueData.Helpers;
using RogueData.Interfaces;
using RogueData.Maps;
using System.Linq;

namespace RogueCore
{
    public class MiniMapRenderer : Renderer
    {
        private readonly IRogueGame _game;
        private EmptyKeys.UserInterface.UIElement _miniMap;

        public MiniMapRenderer(IRogueGame game, EmptyKeys.UserInterface.Generated.GameplayWithMapUI ui) : base(1)
        {
            _game = game;
            FindMiniMapElement(ui);
        }

        public override void render(Scene scene)
        {
            // Skips the frame until the element has a width and a non-zero X position.
            if(_miniMap.ActualWidth == 0 || _miniMap.VisualPosition.X == 0) { return; }

            Graphics.instance.batcher.begin();

            var map = _game.CurrentLevel.Map;

            // With ActualWidth 200 and a 50-wide map, cellWidth is 4, entityCellWidth 2 and margin
            // 1, so each tile is a 2x2 square centred in its 4x4 cell.
            var cellWidth = (_miniMap.ActualWidth / map.Width);
            var xPos = _miniMap.VisualPosition.X;
            var yPos = _miniMap.VisualPosition.Y;
            var entityCellWidth = cellWidth / 2;
            var margin = entityCellWidth / 2;
            _miniMap.Height = cellWidth * map.Height;

            Graphics.instance.batcher.drawRect(new Rectangle((int)xPos, (int)yPos, (int)_miniMap.ActualWidth, (int)_miniMap.ActualHeight), _game.Settings.BackgroundColor);

            for(var x = 0; x < map.Width; x++)
            {
                for(var y = 0; y < map.Height; y++)
                {
                    var tile = map.GetTileAt(x, y);
                    var tileColor = GetTileColor(tile);
                    
                    Graphics.instance.batcher.drawRect(margin + xPos + (cellWidth * x), margin + yPos + (cellWidth * y), entityCellWidth, entityCellWidth,
                        tileColor);
                }
            }

            // Inset by 1 pixel on every side so the 2-pixel outline lies inside the element.
            Graphics.instance.batcher.drawHollowRect(new Rectangle((int)xPos + 1, (int)yPos + 1, (int)_miniMap.ActualWidth - 2, (int)_miniMap.ActualHeight - 2),
                _game.Settings.ForegroundColor, 2);
            Graphics.instance.batcher.end();
        }

        /// <summary>
        /// Uses the background colour for an empty tile, a tile whose top entity has zero total
        /// visibility, or one with no enabled sprite.
        /// </summary>
        private Color GetTileColor(MapTile tile)
        {
            var color = _game.Settings.BackgroundColor;
            // With several entities the highest RenderLayer wins, and among equal layers the last
            // one in the tile's list.
            var currentEntity = tile.Entities.Count == 1
                ? tile.Entities.First()
                : tile.Entities.OrderBy(e => e.GetComponent<RenderData>().RenderLayer).LastOrDefault();

            if (currentEntity != null)
            {
                var display = currentEntity.GetComponent<Display>();
                if (display?.GetTotalVisibility() == 0)
                {
                    color = _game.Settings.BackgroundColor;
                }
                else
                {
                    var sprite = currentEntity.GetComponent<RogueSpriteComponent>();
                    if (sprite != null && sprite.IsEnabled)
                    {
                        color = sprite.Color;
                    }
                }
            }
            
            return color;
        }

        private void FindMiniMapElement(EmptyKeys.UserInterface.Generated.GameplayWithMapUI ui)
        {
            // Searches the flattened UI tree from the root and keeps the first element with the
            // matching name.
            _miniMap = new[] { ui }.Flatten().FirstOrDefault(e => e.Name == _game.Settings.MiniMapUiElement);
        }
    }
}
