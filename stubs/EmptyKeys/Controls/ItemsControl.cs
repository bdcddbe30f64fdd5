// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using EmptyKeys.UserInterface.Controls.Primitives;

namespace EmptyKeys.UserInterface.Controls
{
    public class ItemsControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = new DependencyProperty();

        public DataTemplate ItemTemplate { get; set; }
        public ControlTemplate ItemsPanel { get; set; }
    }

    public class ListBox : Selector
    {
    }
}

namespace EmptyKeys.UserInterface.Controls.Primitives
{
    public class Selector : ItemsControl
    {
        public static readonly DependencyProperty SelectedItemProperty = new DependencyProperty();
    }
}
