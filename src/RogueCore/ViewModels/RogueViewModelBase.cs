/*
 * Base for every view model. The constructor pulls the running game and the settings from the Nez
 * service registry and builds the shared foreground and background brushes and the font. It also
 * manages the Windows collection, with at most one current info window. The ShowInfoWindow
 * overloads narrow step by step, from a named screen position to a point to a list of lines.
 * Windows with a timed lifetime are removed later through Core.schedule.
 */
namespace RogueCore.ViewModels
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Mvvm;
    using Microsoft.Xna.Framework;
    using Nez;
    using RogueData.Interfaces;
    using RogueUIData;

    public abstract class RogueViewModelBase : ViewModelBase
    {
        /// <summary>
        /// Captured once at construction. A view model made before any game starts holds null, and
        /// it keeps the old game after a new one replaces it.
        /// </summary>
        protected readonly IRogueGame _game;
        protected readonly RogueSettings _settings;

        private InfoWindow _currentInfoWindow;

        public ObservableCollection<IRogueWindow> Windows { get; } = new ObservableCollection<IRogueWindow>();

        protected RogueViewModelBase()
        {
            // IRogueMain and RogueSettings must be registered before any view model is built, as
            // RogueMain's constructor and Initialize do.
            this._game = Core.services.GetService<IRogueMain>().Game;
            this._settings = Core.services.GetService<RogueSettings>();

            Color foreground = this._settings.ForegroundColor;
            Color background = this._settings.BackgroundColor;
            
            // Only the red, green and blue channels are copied, so the settings' alpha is dropped.
            this.Foreground = new SolidColorBrush(new ColorW(foreground.R, foreground.G, foreground.B));
            this.Background = new SolidColorBrush(new ColorW(background.R, background.G, background.B));
            this.Font = new FontFamily(this._settings.DefaultFontName);
        }

        #region Methods

        public SolidColorBrush Foreground { get; }

        public SolidColorBrush Background { get; }

        public FontFamily Font { get; set; }

        public void ShowInfoWindow(string line, WindowPosition screenPosition, WindowLifetime windowLifetime)
        {
            Vector2 size = InfoWindow.GetTextSize(new[] { line });

            // The text is centred horizontally. For example, an area centre X of 640 and a text
            // width of 200 give 540.
            float xPos = this._game.GameplayArea.center.X - (size.X / 2);
            float yPos;
            switch (screenPosition)
            {
                case WindowPosition.Top:
                    // For example, an area top of 0 and a text height of 30 give y = 50. Bottom
                    // mirrors this above the lower edge, and any other position puts y at 0.
                    yPos = this._game.GameplayArea.top + size.Y + 20;
                    break;
                case WindowPosition.Bottom:
                    yPos = this._game.GameplayArea.bottom - size.Y - 20;
                    break;
                default:
                    yPos = 0;
                    break;
            }

            this.ShowInfoWindow(line, new Vector2(xPos, yPos), windowLifetime);
        }

        public void ShowInfoWindow(string line, Vector2 position, WindowLifetime windowLifetime)
        {
            this.ShowInfoWindow(new[] { line }, position, windowLifetime);
        }

        public void ShowInfoWindow(IEnumerable<string> lines, Vector2 position, WindowLifetime windowLifetime)
        {
            // Only one info window is current, so the previous one is removed first.
            this.HideInfoWindow();

            Vector2 size = InfoWindow.GetTextSize(lines);
            // The window sits one tile right of and one tile above the given point. With a tile
            // size of 16, point (540, 50) gives Left 556 and Top 34.
            this._currentInfoWindow = new InfoWindow
                                      {
                                          Left = position.X + this._settings.TileSize,
                                          Top = position.Y - this._settings.TileSize,
                                          Width = size.X,
                                          Height = size.Y
                                      };
            this._currentInfoWindow.SetText(lines);
            this._currentInfoWindow.IsVisible = true;

            this.Windows.Add(this._currentInfoWindow);

            // The lifetime's enum value, cast to float, is the delay passed to Core.schedule.
            // UntilClosed windows stay until HideInfoWindow runs or a newer window replaces them.
            if (windowLifetime != WindowLifetime.UntilClosed)
            {
                // Captured in a local so the scheduled removal targets this window, even if
                // _currentInfoWindow changes before it fires.
                InfoWindow timedWindow = this._currentInfoWindow;
                Core.schedule(
                              (float)windowLifetime,
                              _ =>
                              {
                                  // Only this window is hidden, not a newer one shown since.
                                  this.Windows.Remove(timedWindow);
                              });
            }
        }

        public void HideInfoWindow()
        {
            // Removing a window that is absent or null just returns false from
            // ObservableCollection.Remove, so calling this with no window shown is harmless.
            this.Windows.Remove(this._currentInfoWindow);
        }

        #endregion
    }
}
