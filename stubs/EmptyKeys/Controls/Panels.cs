// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace EmptyKeys.UserInterface.Controls
{
    public abstract class Panel : UIElement
    {
        protected Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; }
        public bool IsItemsHost { get; set; }
    }

    /// <summary>Children in insertion order; each added child gets the panel as its Parent.</summary>
    public class UIElementCollection : Collection<UIElement>
    {
        private readonly UIElement _owner;

        internal UIElementCollection(UIElement owner)
        {
            _owner = owner;
        }

        protected override void InsertItem(int index, UIElement item)
        {
            item.Parent = _owner;
            base.InsertItem(index, item);
        }
    }

    public class Grid : Panel
    {
        // Attached values, kept on the element under these keys.
        private static readonly DependencyProperty RowProperty = new DependencyProperty();
        private static readonly DependencyProperty ColumnProperty = new DependencyProperty();
        private static readonly DependencyProperty RowSpanProperty = new DependencyProperty();
        private static readonly DependencyProperty ColumnSpanProperty = new DependencyProperty();

        public List<RowDefinition> RowDefinitions { get; } = new List<RowDefinition>();
        public List<ColumnDefinition> ColumnDefinitions { get; } = new List<ColumnDefinition>();

        /// <summary>
        /// These values are only stored on the element; no layout reads them, whereas EmptyKeys'
        /// Grid arranges its children by row, column and span.
        /// </summary>
        public static void SetRow(UIElement element, int value) => element.SetValue(RowProperty, value);
        public static void SetColumn(UIElement element, int value) => element.SetValue(ColumnProperty, value);
        public static void SetRowSpan(UIElement element, int value) => element.SetValue(RowSpanProperty, value);
        public static void SetColumnSpan(UIElement element, int value) => element.SetValue(ColumnSpanProperty, value);
    }

    public class RowDefinition
    {
        public GridLength Height { get; set; }
        public float MaxHeight { get; set; }
    }

    public class ColumnDefinition
    {
        public GridLength Width { get; set; }
    }

    public class StackPanel : Panel
    {
        /// <summary>
        /// Kept but unused: children are never stacked here, unlike EmptyKeys' StackPanel.
        /// </summary>
        public Orientation Orientation { get; set; }
    }

    public class WrapPanel : Panel
    {
    }

    public class DockPanel : Panel
    {
        private static readonly DependencyProperty DockProperty = new DependencyProperty();

        public static void SetDock(UIElement element, Dock dock) => element.SetValue(DockProperty, dock);
    }

    public enum Dock { Top }
}
