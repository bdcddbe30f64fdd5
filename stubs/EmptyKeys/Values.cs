// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
namespace EmptyKeys.UserInterface
{
    public struct Thickness
    {
        internal readonly float Left;
        internal readonly float Top;
        internal readonly float Right;
        internal readonly float Bottom;

        public Thickness(float uniform) : this(uniform, uniform, uniform, uniform)
        {
        }

        public Thickness(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }
    }

    public struct GridLength
    {
        internal readonly float Value;
        internal readonly GridUnitType GridUnitType;

        public GridLength(float value, GridUnitType type)
        {
            Value = value;
            GridUnitType = type;
        }
    }

    public enum GridUnitType { Auto, Pixel, Star }

    public enum HorizontalAlignment { Left, Center, Stretch }

    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public enum Orientation { Horizontal }
}
