// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System;

namespace EmptyKeys.UserInterface.Data
{
    /// <summary>Kept as assigned; never evaluated.</summary>
    public class Binding
    {
        public Binding()
        {
        }

        public Binding(string path)
        {
        }

        public object Source { get; set; }
        public bool UseGeneratedBindings { get; set; }
    }

    public interface IPropertyInfo
    {
        Type PropertyType { get; }
        bool IsResolved { get; }
        object GetValue(object obj);
        object GetValue(object obj, object[] index);
        void SetValue(object obj, object value);
        void SetValue(object obj, object value, object[] index);
    }

    public static class GeneratedPropertyInfo
    {
        /// <summary>Bindings are never evaluated, so nothing is registered.</summary>
        public static void RegisterGeneratedProperty(Type ownerType, string propertyName, Type propertyInfoType)
        {
        }
    }
}
