namespace RogueData.Interfaces
{
    /// <summary>
    /// The inventory window, found as a service by this type.
    /// </summary>
    public interface IInventoryWindow : IRogueWindow
    {
    }
}
