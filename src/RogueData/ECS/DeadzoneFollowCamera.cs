/*
 * Camera component that follows the player's collider. Each update first shifts the camera just
 * enough to keep the collider inside the central half of the view, then pulls the camera back
 * inside the map's pixel bounds and rounds its position. Clamping to the map runs second, so map
 * edges take precedence over following the player.
 */
using Microsoft.Xna.Framework;
using Nez;
using NezSpriteBatchExtensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class DeadzoneFollowCamera : Component, IUpdatable
    {
        private readonly Camera _camera;
        private readonly Collider _collider;
        private readonly IRogueGame _game;

        public DeadzoneFollowCamera(IRogueEntity player, Camera camera)
        {
            _game = player.Game;
            _camera = camera;
            // The collider is looked up once here, so the player's Collider must exist when this
            // component is constructed.
            _collider = player.NezPlayer.getComponent<Collider>();
        }

        void IUpdatable.update()
        {
            ClampToDeadzone();
            ClampToMap();
            _camera.entity.transform.roundPosition();
        }

        private void ClampToDeadzone()
        {
            var moveVector = Vector2.Zero;
            // The deadzone is the centred half of the view; view bounds (0, 0, 800, 600) give a
            // deadzone at (200, 150) of size 400×300.
            var deadzone = new RectangleF(_camera.bounds.x + _camera.bounds.width / 4, _camera.bounds.y + _camera.bounds.height / 4, _camera.bounds.width / 2, _camera.bounds.height / 2);
            if (!deadzone.contains(_collider.bounds))
            {
                if (deadzone.left > _collider.bounds.left)
                {
                    // The camera moves by the overshoot only; a collider left of 180 against a
                    // deadzone left of 200 gives X = -20.
                    moveVector.X = _collider.bounds.left - deadzone.left;
                }
                else if (deadzone.right < _collider.bounds.right)
                {
                    moveVector.X = _collider.bounds.right - deadzone.right;
                }

                if (deadzone.bottom < _collider.bounds.bottom)
                {
                    moveVector.Y = _collider.bounds.bottom - deadzone.bottom;
                }
                else if (deadzone.top > _collider.bounds.top)
                {
                    moveVector.Y = _collider.bounds.top - deadzone.top;
                }
            }

            _camera.position += moveVector;
        }

        private void ClampToMap()
        {
            var bounds = _camera.bounds;
            var moveVector = Vector2.Zero;
            var minX = 0;
            var minY = 0;
            // Map extent in pixels is the tile count times TileSize.
            var maxX = _game.CurrentLevel.Map.Width * _game.Settings.TileSize;
            var maxY = _game.CurrentLevel.Map.Height * _game.Settings.TileSize;
            if (bounds.height > maxY)
            {
                // When the view is taller than the map, the top is aligned to 0 instead of
                // checking either edge.
                moveVector.Y += -bounds.top;
            }
            else if (bounds.top < minY)
            {
                moveVector.Y += minY - bounds.top;
            }
            else if (bounds.bottom > maxY)
            {
                moveVector.Y += maxY - bounds.bottom;
            }

            if (bounds.width > maxX)
            {
                // Same rule as the vertical case: a view wider than the map aligns its left edge
                // to 0.
                moveVector.X += -bounds.left;
            }
            else if (bounds.left < minX)
            {
                moveVector.X += minX - bounds.left;
            }
            else if (bounds.right > maxX)
            {
                moveVector.X += maxX - bounds.right;
            }

            _camera.position += moveVector;
        }
    }
}
