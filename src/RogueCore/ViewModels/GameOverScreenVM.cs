/*
 * Gives the game-over screen its fixed options text, and inherits the shared colours and font from
 * the base class.
 */
namespace RogueCore.ViewModels
{
    using EmptyKeys.UserInterface.Mvvm;

    public class GameOverScreenVM : RogueViewModelBase
    {
        #region Constructors and Destructors

        public GameOverScreenVM()
        {
            this.OptionsText = "(N)ew Game | (Q)uit";
        }

        #endregion

        #region Public Properties

        #region Properties

        public string OptionsText { get; }

        #endregion

        #endregion
    }
}
