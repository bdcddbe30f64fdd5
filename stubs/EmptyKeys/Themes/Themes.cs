// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using EmptyKeys.UserInterface.Controls;

namespace EmptyKeys.UserInterface.Themes
{
    public static class RootStyle
    {
        public static Style CreateRootStyle() => new Style(typeof(UIRoot));
    }

    public static class UserControlStyle
    {
        public static Style CreateUserControlStyle() => new Style(typeof(UserControl));
    }
}
