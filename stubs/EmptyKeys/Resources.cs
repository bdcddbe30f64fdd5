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
        /// <summary>
        /// Drops both arguments, so a style carries no values here; EmptyKeys' Setter keeps its
        /// property and value.
        /// </summary>
        public Setter(DependencyProperty property, object value)
        {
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
        public DataTemplate(Func<UIElement, UIElement> createMethod)
        {
        }

        public DataTemplate(Type dataType, Func<UIElement, UIElement> createMethod)
        {
        }
    }

    public class ResourceDictionary : Dictionary<object, object>
    {
        public List<ResourceDictionary> MergedDictionaries { get; } = new List<ResourceDictionary>();
    }
}
