/*
 * Fills the title screen from settings: the title (which RogueMain sets to the window title), the
 * description and the help flag. It also builds the options line. The load option appears only
 * when a save file exists. Graphic and GraphicHeight are not set here and start unset.
 */
namespace RogueCore.ViewModels
{
    #region using

    using System.Collections.Generic;
    using EmptyKeys.UserInterface.Media.Imaging;
    using Nez;
    using RogueCore.Data;

    #endregion

    public class TitleScreenVM : RogueViewModelBase
    {
        #region Fields

        private string _titleText;

        private bool _showHelp;

        private BitmapImage _graphic;

        private int _graphicHeight;

        #endregion

        public TitleScreenVM()
        {
            var settings = Core.services.GetService<RogueSettings>();
            this.TitleText = settings.Name;
            this.Description = settings.Description;
            this.ShowHelp = settings.UseHelp;
            List<string> optionsText = new List<string>();
            // With a save file, the options read "(L)oad | (N)ew Game | (Q)uit". Without one, they
            // read "(N)ew Game | (Q)uit".
            if (GameData.HasSaveFile())
            {
                optionsText.Add("(L)oad");
            }

            optionsText.Add("(N)ew Game");
            optionsText.Add("(Q)uit");
            this.OptionsText = string.Join(" | ", optionsText);
        }

        #region Public Properties

        /// <summary>
        /// Description and OptionsText are fixed at construction, so they have no setter and raise
        /// no change notifications.
        /// </summary>
        public string Description { get; }

        public string OptionsText { get; }

        public string TitleText
        {
            get
            {
                return this._titleText;
            }

            set
            {
                this.SetProperty(ref this._titleText, value, nameof(this.TitleText));
            }
        }

        public bool ShowHelp
        {
            get
            {
                return this._showHelp;
            }

            set
            {
                this.SetProperty(ref this._showHelp, value, nameof(this.ShowHelp));
            }
        }

        public BitmapImage Graphic
        {
            get
            {
                return this._graphic;
            }

            set
            {
                this.SetProperty(ref this._graphic, value, nameof(this.Graphic));
            }
        }

        public int GraphicHeight
        {
            get
            {
                return this._graphicHeight;
            }

            set
            {
                this.SetProperty(ref this._graphicHeight, value, nameof(this.GraphicHeight));
            }
        }

        #endregion
    }
}
