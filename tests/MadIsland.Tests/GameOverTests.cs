/*
 * Runs whole games through key presses to check how a run ends: death beside a spider, a restart
 * with Ctrl+R, and a win by taking what a beholder guards. Each test builds a game from the seed
 * "windows" and places a creature next to the player. It then presses keys, each held for one
 * frame and released on the next, and reads the game state and the view model on screen.
 */
using System.Linq;
using MadIsland.ViewModels;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using RogueCore;
using RogueData.ECS;
using Xunit;

namespace MadIsland.Tests
{
    public class GameOverTests
    {
        [Fact]
        public void DeathShowsTheKillerAndANewGameFollows()
        {
            using var game = TestGame.Playing("windows");
            var player = game.Game.Player;
            game.Game.AddEntityFromThing("spider", player.Position + new Point(1, 0));

            // D5 rests, so the spider gets ten turns to attack; the test expects that to kill a
            // player who starts with 100 health.
            for (int turn = 0; turn < 10; turn++) game.Key(Keys.D5);

            Assert.Equal(GameState.GameOver, game.Main.GameState);
            var over = Assert.IsType<MadIslandGameOverVM>(game.Screen);
            Assert.True(over.WasKilled);
            Assert.Equal("Game Over", over.GameOverText);
            // The killer's thing name "spider" is shown as "A Spider".
            Assert.Equal("A Spider", over.KilledByMessage);

            // N on the game-over screen starts a new game; health back at 100 shows a fresh
            // player, not the dead one.
            game.Key(Keys.N);
            Assert.Equal(GameState.Gameplay, game.Main.GameState);
            Assert.Equal(100, game.Game.Player.GetComponent<Attributes>().Health);
        }

        [Fact]
        public void CtrlRRestartsDuringPlay()
        {
            using var game = TestGame.Playing("windows");
            var first = game.Game;
            game.Game.AddEntityFromThing("spider", first.Player.Position + new Point(1, 0));
            game.Key(Keys.D5);
            game.Key(Keys.D5);

            // The spider's reactions are still timed when the old game goes.
            game.Key(Keys.LeftControl, Keys.R);
            // Sixty frames let those leftover timers run out under the new game before it is
            // checked.
            game.Step(60);

            Assert.NotSame(first, game.Game);
            Assert.Equal(GameState.Gameplay, game.Main.GameState);
            Assert.Equal(100, game.Game.Player.GetComponent<Attributes>().Health);
        }

        [Fact]
        public void TakingWhatTheBeholderGuardsWinsTheGame()
        {
            using var game = TestGame.Playing("windows");
            var player = game.Game.Player;
            var beholder = game.Game.AddEntityFromThing("beholder", player.Position + new Point(1, 0));
            // With 1 health, the first bump kills the beholder.
            beholder.GetComponent<Attributes>().Health = 1;

            // The first Right attacks and kills the beholder, the second steps onto the tile where
            // its drop lies, and Space picks it up.
            game.Key(Keys.Right);
            game.Key(Keys.Right);
            game.Key(Keys.Space);

            Assert.Equal(GameState.GameOver, game.Main.GameState);
            var over = Assert.IsType<MadIslandGameOverVM>(game.Screen);
            // A win reaches the same GameOver state as a death; WasKilled and the text tell them
            // apart.
            Assert.False(over.WasKilled);
            Assert.Equal("Well Done!", over.GameOverText);
            Assert.Contains(over.Collectibles, c => c.Name == "Heart of the Volcano");
        }
    }
}
