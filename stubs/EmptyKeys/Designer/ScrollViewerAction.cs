// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
namespace EmptyKeys.UserInterface.Designer
{
    /// <summary>The value GameplayVM binds to ScrollViewer.ActionProperty; defined only here.</summary>
    public enum ScrollViewerAction { ScrollToEnd, StopScroll }
}
