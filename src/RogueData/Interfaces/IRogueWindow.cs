namespace RogueData.Interfaces
{
    public interface IRogueWindow
    {
        /// <summary>
        /// Left and Top can be set to place the window; Width and Height are read-only, and all
        /// four are in pixels.
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// The height of the window in pixels
        /// </summary>
        float Height { get; }

        /// <summary>
        /// The width of the window in pixels
        /// </summary>
        float Width { get; }

        /// <summary>
        /// The left of the window in pixels
        /// </summary>
        float Left { get; set; }

        /// <summary>
        /// The top of the window in pixels
        /// </summary>
        float Top { get; set; }

        void Show();

        void Hide();
    }
}
