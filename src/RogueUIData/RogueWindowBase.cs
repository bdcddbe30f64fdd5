/*
 * Common base for the game's windows: a view model that sets full opacity, keeps the window on top
 * and hit-testable, and takes its font and its foreground and background colours from
 * RogueSettings. It exposes a fixed margin and border thickness for the view. Its Show and Hide
 * only toggle visibility, and subclasses may override them.
 */
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Media;
using EmptyKeys.UserInterface.Mvvm;
using Nez;
using RogueCore;
using RogueData;
using MelriTec;

namespace RogueUIData
{
    public class RogueWindowBase : WindowViewModel
    {
        protected const int _horizontalMargin = 10;
        protected const int _verticalMargin = 10;
        protected const int _borderThickness = 5;

        public RogueWindowBase(string templateName) : base(templateName)
        {
            Opacity = 1;
            IsOnTop = true;
            IsHitTestVisible = true;

            var settings = Core.services.GetService<RogueSettings>();
            Font = new FontFamily(settings.DefaultFontName);
            // Only the red, green and blue channels of the settings colours are passed on.
            var fgColor = new ColorW(settings.ForegroundColor.R, settings.ForegroundColor.G, settings.ForegroundColor.B);
            var bgColor = new ColorW(settings.BackgroundColor.R, settings.BackgroundColor.G, settings.BackgroundColor.B);
            Foreground = new SolidColorBrush(fgColor);
            Background = new SolidColorBrush(bgColor);
        }

        /// <summary>
        /// 10 pixels on every side, built fresh on each read.
        /// </summary>
        public Thickness Margin => new Thickness(_horizontalMargin, _verticalMargin, _horizontalMargin, _verticalMargin);

        public Thickness BorderThickness => new Thickness(_borderThickness);

        public FontFamily Font { get; }

        public SolidColorBrush Foreground { get; }

        public SolidColorBrush Background { get; }

        /// <summary>
        /// Virtual so a window can refresh its contents when shown, as InventoryWindow does.
        /// </summary>
        public virtual void Show()
        {
            IsVisible = true;
        }

        public virtual void Hide()
        {
            IsVisible = false;
        }
    }
}
