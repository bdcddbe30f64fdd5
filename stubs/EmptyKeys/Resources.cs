// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System;
using System.Collections.Generic;

namespace EmptyKeys.UserInterface
{
    public class Style
    {
        public Style(Type targetType)
        {
            TargetType = targetType;
        }

        public Type TargetType { get; set; }
        public List<Setter> Setters { get; } = new List<Setter>();
        public List<Trigger> Triggers { get; } = new List<Trigger>();
    }

    public class Setter
    {
        internal readonly DependencyProperty Property;
        internal readonly object Value;

        public Setter(DependencyProperty property, object value)
        {
            Property = property;
            Value = value;
        }
    }

    public class Trigger
    {
        public DependencyProperty Property { get; set; }
        public object Value { get; set; }
        public List<Setter> Setters { get; } = new List<Setter>();
    }

    public class DataTemplate
    {
        internal readonly Type DataType;
        internal readonly Func<UIElement, UIElement> CreateMethod;

        public DataTemplate(Func<UIElement, UIElement> createMethod)
        {
            CreateMethod = createMethod;
        }

        public DataTemplate(Type dataType, Func<UIElement, UIElement> createMethod)
        {
            DataType = dataType;
            CreateMethod = createMethod;
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
        public List<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();
    }
}
