using EmptyKeys.UserInterface.Controls;

namespace RogueCore.UI
{
    /// <summary>
    /// Represents the base class for a screen display.
    /// </summary>
    public class RogueScreen
    {
        /// <summary>
        /// This may be null. In that case Update does nothing, which suits a screen with nothing to
        /// refresh.
        /// </summary>
        private readonly IUpdatableViewModel _viewModel;

        public RogueScreen(UIRoot root, IUpdatableViewModel viewModel = null)
        {
            Root = root;
            _viewModel = viewModel;
        }

        /// <summary>
        /// Gets the root control for the screen.
        /// </summary>
        public UIRoot Root { get; }

        /// <summary>
        /// Updates the UI.
        /// </summary>
        public void Update()
        {
            _viewModel?.Update();
        }
    }
}
