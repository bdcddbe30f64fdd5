// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
namespace EmptyKeys.UserInterface
{
    public struct Thickness
    {
        public Thickness(float uniform)
        {
        }

        public Thickness(float left, float top, float right, float bottom)
        {
        }
    }

    public struct GridLength
    {
        public GridLength(float value, GridUnitType type)
        {
        }
    }

    public enum GridUnitType { Auto, Pixel, Star }

    public enum HorizontalAlignment { Left, Center, Stretch }

    public enum VerticalAlignment { Top, Center, Bottom, Stretch }

    public enum Orientation { Horizontal }
}
