namespace RogueCore.UI
{
    /// <summary>
    /// Implemented by view models that refresh their state when Update is called.
    /// </summary>
    public interface IUpdatableViewModel
    {
        void Update();
    }
}
