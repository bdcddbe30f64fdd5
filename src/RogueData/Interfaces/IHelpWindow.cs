namespace RogueData.Interfaces
{
    /// <summary>
    /// The help window, found as a service by this type.
    /// </summary>
    public interface IHelpWindow : IRogueWindow
    {
    }
}
