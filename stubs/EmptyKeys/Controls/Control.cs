// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System;
using EmptyKeys.UserInterface.Media;

namespace EmptyKeys.UserInterface.Controls
{
    public class Control : UIElement
    {
        public static readonly DependencyProperty BackgroundProperty = new DependencyProperty();
        public static readonly DependencyProperty BorderBrushProperty = new DependencyProperty();
        public static readonly DependencyProperty ForegroundProperty = new DependencyProperty();
        public static readonly DependencyProperty FontFamilyProperty = new DependencyProperty();
        public static readonly DependencyProperty TemplateProperty = new DependencyProperty();
        public static readonly DependencyProperty BorderThicknessProperty = new DependencyProperty();

        /// <summary>
        /// These are plain properties, so styles, templates and bindings never reach them here; in
        /// EmptyKeys they read and write through the matching dependency properties.
        /// </summary>
        public Brush Background { get; set; }
        public Brush BorderBrush { get; set; }
        public Brush Foreground { get; set; }
        public Thickness BorderThickness { get; set; }
        public float FontSize { get; set; }
    }

    public class ContentControl : Control
    {
        private object _content;

        public object Content
        {
            get => _content;
            set
            {
                _content = value;
                if (value is UIElement element)
                {
                    element.Parent = this;
                }
            }
        }
    }

    public class HeaderedContentControl : ContentControl
    {
        public object Header { get; set; }
    }

    public class UserControl : ContentControl
    {
    }

    public class ScrollViewer : ContentControl
    {
        public static readonly DependencyProperty ActionProperty = new DependencyProperty();
    }

    public class TextBlock : Control
    {
        public static readonly DependencyProperty TextProperty = new DependencyProperty();

        public string Text { get; set; }
        public TextWrapping TextWrapping { get; set; }
        public TextAlignment TextAlignment { get; set; }
    }

    public enum TextWrapping { Wrap }

    public class Border : Control
    {
        private UIElement _child;

        public UIElement Child
        {
            get => _child;
            set
            {
                _child = value;
                if (value != null)
                {
                    value.Parent = this;
                }
            }
        }
    }

    public class Image : UIElement
    {
        public static readonly DependencyProperty SourceProperty = new DependencyProperty();
    }

    public class ContentPresenter : UIElement
    {
        public static readonly DependencyProperty ContentProperty = new DependencyProperty();
    }

    public class ControlTemplate
    {
        /// <summary>
        /// Both constructors drop the create method, so no template tree is ever built; EmptyKeys'
        /// ControlTemplate keeps it to build one.
        /// </summary>
        public ControlTemplate(Func<UIElement, UIElement> createMethod)
        {
        }

        public ControlTemplate(Type targetType, Func<UIElement, UIElement> createMethod)
        {
        }
    }
}
