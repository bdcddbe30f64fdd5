// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
using System.Collections.Generic;
using EmptyKeys.UserInterface.Data;

namespace EmptyKeys.UserInterface
{
    /// <summary>A plain key; nothing is registered or evaluated.</summary>
    public sealed class DependencyProperty
    {
    }

    public class DependencyObject
    {
        private readonly Dictionary<DependencyProperty, Binding> _bindings = new Dictionary<DependencyProperty, Binding>();
        private readonly Dictionary<DependencyProperty, object> _values = new Dictionary<DependencyProperty, object>();

        /// <summary>Keeps the binding; it is never evaluated.</summary>
        public void SetBinding(DependencyProperty dp, Binding binding)
        {
            _bindings[dp] = binding;
        }

        internal void SetValue(DependencyProperty dp, object value)
        {
            _values[dp] = value;
        }
    }
}
