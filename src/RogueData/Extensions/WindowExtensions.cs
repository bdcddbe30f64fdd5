/*
 * Centres a window on the screen from its own size and then shows it.
 */
using RogueData.Interfaces;

namespace RogueData.Extensions
{
    public static class WindowExtensions
    {
        public static void CenterAndShow(this IRogueWindow window)
        {
            window.Left = Nez.Screen.center.X - window.Width / 2f;
            window.Top = Nez.Screen.center.Y - window.Height / 2f;
            window.Show();
        }
    }
}
