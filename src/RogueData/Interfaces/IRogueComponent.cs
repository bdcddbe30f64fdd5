namespace RogueData.Interfaces
{
    public interface IRogueComponent
    {
        /// <summary>
        /// A reference to the entity this component is attached to
        /// </summary>
        IRogueEntity Entity { get; set; }

        /// <summary>
        /// True to enable systems from calling this component (if applicable)
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// Entity must be set before this call; Debug reads Entity.Game here.
        /// </summary>
        void Initialize();
    }
}
