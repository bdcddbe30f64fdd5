// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using Microsoft.Xna.Framework;

namespace Nez
{
    public struct RectangleF
    {
        public float x;
        public float y;
        public float width;
        public float height;

        public RectangleF(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float left => x;
        public float right => x + width;
        public float top => y;
        public float bottom => y + height;
        public Vector2 center => new Vector2(x + width / 2, y + height / 2);

        // Touching edges do not intersect.
        public bool intersects(RectangleF value) =>
            value.left < right && left < value.right && value.top < bottom && top < value.bottom;

        public bool contains(RectangleF value) =>
            x <= value.x && value.right <= right && y <= value.y && value.bottom <= bottom;

        public bool contains(Point value) => x <= value.X && value.X < right && y <= value.Y && value.Y < bottom;

        public void inflate(float horizontalAmount, float verticalAmount)
        {
            x -= horizontalAmount;
            y -= verticalAmount;
            width += horizontalAmount * 2;
            height += verticalAmount * 2;
        }
    }
}
