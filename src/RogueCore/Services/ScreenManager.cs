using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using RogueCore.UI;

namespace RogueCore.Services
{
    /// <summary>
    /// Keeps the current screen, refreshes and updates it every frame and draws it after the scene.
    /// </summary>
    public class ScreenManager
    {
        private RogueScreen _screen;

        public ScreenManager(bool debug)
        {
        }

        public void SetCurrentScreen(RogueScreen screen, ContentManager content)
        {
            _screen = screen;
        }

        public void Update(GameTime gameTime, GameState state)
        {
            double elapsed = gameTime.ElapsedGameTime.TotalMilliseconds;
            _screen.Update();
            _screen.Root.UpdateInput(elapsed);
            _screen.Root.UpdateLayout(elapsed);
        }

        public void Draw(GameTime gameTime, GameState state)
        {
            _screen.Root.Draw(gameTime.ElapsedGameTime.TotalMilliseconds);
        }
    }
}
