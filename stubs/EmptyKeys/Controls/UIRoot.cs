// Stand-in for the EmptyKeys UI library (not served by any registry here): a plain element tree with no layout or drawing.
namespace EmptyKeys.UserInterface.Controls
{
    /// <summary>
    /// The root of a screen. Its size is the one passed in, else the back buffer's. The per-frame
    /// calls do no layout, input or drawing; the first update raises Loaded once.
    /// </summary>
    public class UIRoot : ContentControl
    {
        public static readonly DependencyProperty OwnedWindowsContentProperty = new DependencyProperty();

        private bool _loaded;

        public UIRoot()
        {
        }

        public UIRoot(int width, int height)
        {
            Width = width;
            Height = height;
        }

        public void UpdateInput(double elapsedMilliseconds)
        {
            RaiseLoadedOnce();
        }

        public void UpdateLayout(double elapsedMilliseconds)
        {
            RaiseLoadedOnce();
        }

        public void Draw(double elapsedMilliseconds)
        {
        }

        private void RaiseLoadedOnce()
        {
            if (_loaded)
            {
                return;
            }
            _loaded = true;
            RaiseLoaded();
        }
    }
}
