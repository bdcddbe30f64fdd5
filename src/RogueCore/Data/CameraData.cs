/*
 * Holds a camera's position and zoom factor as plain settable data.
 */
using Microsoft.Xna.Framework;

namespace RogueCore.Data
{
    public class CameraData
    {
        public Vector2 Position { get; set; }
        public float Zoom { get; set; }
    }
}
