// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
// The generated screens import these namespaces but use nothing in them; one internal type makes each exist.
namespace EmptyKeys.UserInterface.Media.Animation { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Media.Effects { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Shapes { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Charts { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Interface { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Interfaces { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Animations { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Core { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Documents { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Interactivity { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Controls.DataVisualization { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Controls.DataGrid { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.RenderTargets { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Threading { internal static class NamespacePlaceholder { } }
namespace EmptyKeys.UserInterface.Transitions { internal static class NamespacePlaceholder { } }
