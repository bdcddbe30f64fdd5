// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System;
using EmptyKeys.UserInterface.Input;

namespace EmptyKeys.UserInterface
{
    public class UIElement : DependencyObject
    {
        public static readonly DependencyProperty WidthProperty = new DependencyProperty();
        public static readonly DependencyProperty HeightProperty = new DependencyProperty();
        public static readonly DependencyProperty VisibilityProperty = new DependencyProperty();
        public static readonly DependencyProperty DataContextProperty = new DependencyProperty();
        public static readonly DependencyProperty MarginProperty = new DependencyProperty();
        public static readonly DependencyProperty IsMouseOverProperty = new DependencyProperty();

        public string Name { get; set; }
        public Thickness Margin { get; set; }
        public HorizontalAlignment HorizontalAlignment { get; set; }
        public VerticalAlignment VerticalAlignment { get; set; }
        /// <summary>NaN until a number is assigned.</summary>
        public float Width { get; set; } = float.NaN;
        public float Height { get; set; } = float.NaN;
        public float MaxWidth { get; set; } = float.PositiveInfinity;
        public UIElement Parent { get; set; }
        public Style Style { get; set; }
        public object DataContext { get; set; }
        public ResourceDictionary Resources { get; } = new ResourceDictionary();

        // No layout: positions are (0,0); sizes are the element's own Width/Height, else the root's size.
        public float ActualWidth => float.IsNaN(Width) ? RootSize().Width : Width;
        public float ActualHeight => float.IsNaN(Height) ? RootSize().Height : Height;
        /// <summary>
        /// Always (0,0) here; EmptyKeys reports laid-out positions.
        /// </summary>
        public PointF VisualPosition => default;
        public PointF RenderPosition => default;
        public Size RenderSize => new Size(ActualWidth, ActualHeight);

        public event EventHandler<RoutedEventArgs> Loaded;
        public event EventHandler<KeyEventArgs> PreviewKeyDown;

        internal void RaiseLoaded()
        {
            Loaded?.Invoke(this, new RoutedEventArgs());
        }

        /// <summary>
        /// Climbs Parent links to the topmost element; only an unsized top reads the back buffer
        /// through Engine.Instance, so an engine must be built first, while EmptyKeys takes actual
        /// sizes from layout.
        /// </summary>
        private Size RootSize()
        {
            UIElement top = this;
            while (top.Parent != null)
            {
                top = top.Parent;
            }
            if (top != this)
            {
                return top.RenderSize;
            }
            var pp = Engine.Instance.GraphicsDevice.PresentationParameters;
            return new Size(pp.BackBufferWidth, pp.BackBufferHeight);
        }
    }

    public class RoutedEventArgs
    {
        public bool Handled { get; set; }
    }

    public struct PointF
    {
        public float X;
        public float Y;
    }

    public struct Size
    {
        public float Width;
        public float Height;

        public Size(float width, float height)
        {
            Width = width;
            Height = height;
        }
    }
}
