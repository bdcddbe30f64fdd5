using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Newtonsoft.Json.Linq;
using RogueCore;
using RogueCore.Services;
using RogueCore.ViewModels;
using RogueData.ECS;
using Xunit;

namespace MadIsland.Tests
{
    public class SaveTests
    {
        [Fact]
        public void SavingWritesTheSaveAndTheReplayAndAutoSaveSavesOnALevelChange()
        {
            using var game = new TestGame();
            game.NewGame("save");
            game.Key(Keys.Right);
            game.Key(Keys.D5);

            game.Main.SaveGame();
            var replay = JObject.Parse(File.ReadAllText(Path.Combine(game.Directory, "replay.json")));
            Assert.Equal("save", (string)replay["Seed"]);
            Assert.Equal(new[] { game.Inputs.East.Id, game.Inputs.Rest.Id }, replay["RecordedInputs"].Select(t => (int)t));

            game.Main.Settings.AutoSave = true;
            game.Press(game.Inputs.DownLevel);
            var save = JObject.Parse(File.ReadAllText(Path.Combine(game.Directory, "save.json")));
            Assert.Equal(2, save["Levels"].Count());
            Assert.Equal(game.Game.CurrentLevel.Id.ToString(), (string)save["CurrentLevelId"]);
        }

        [Fact]
        public void LoadingRestoresTheGameAndTheWayBackToTheIsland()
        {
            string directory;
            string saved;
            string customData;
            using (var game = new TestGame())
            {
                directory = game.Directory;
                game.NewGame("load");
                game.Press(game.Inputs.DownLevel);
                saved = Describe(game);
                customData = game.Game.GetCustomSaveData();
                game.Main.SaveGame();
            }

            using (var game = new TestGame(directory))
            {
                Assert.Equal("(L)oad | (N)ew Game | (Q)uit", ((TitleScreenVM)game.Screen).OptionsText);
                game.Main.LoadGame();
                game.Step(2);
                Assert.Equal(saved, Describe(game));
                Assert.Equal(customData, game.Game.GetCustomSaveData());

                // Off the clearing's edge and back up to the island.
                var map = game.Game.CurrentLevel.Map;
                game.Game.Player.Position = map.GetWalkableTiles().First(t => t.Point.X == 1 && map.GetTileAt(0, t.Point.Y).IsWalkable).Point;
                game.Press(game.Inputs.West);
                Assert.Equal("level_0", game.Game.CurrentLevel.Name);
            }
        }

        [Fact]
        public void AReplayPlaysTheSavedGameAgainFromItsSeed()
        {
            string directory;
            string played;
            using (var game = new TestGame())
            {
                directory = game.Directory;
                game.NewGame("replay");
                foreach (var key in new[] { Keys.Right, Keys.Right, Keys.Down, Keys.T, Keys.T, Keys.D5, Keys.Left, Keys.Up, Keys.Up })
                {
                    game.Key(key);
                }
                played = Describe(game);
                game.Main.SaveGame();
            }

            using (var game = new TestGame(directory))
            {
                game.Main.LoadReplay();
                game.Step(15);
                Assert.Equal(played, Describe(game));
            }
        }

        [Fact]
        public void CtrlQSavesAndQuitsAndQOnTheTitleQuitsAtOnce()
        {
            using (var game = new TestGame())
            {
                game.NewGame();
                game.Key(Keys.Q);
                Assert.False(HasQuit(game));
                game.Key(Keys.LeftControl, Keys.Q);
                Assert.True(File.Exists(Path.Combine(game.Directory, "save.json")));
                Assert.True(HasQuit(game));
            }

            using (var game = new TestGame())
            {
                game.Key(Keys.Q);
                Assert.True(HasQuit(game));
            }
        }

        [Fact]
        public void ThePlayersDeathDeletesTheSave()
        {
            string directory;
            using (var game = new TestGame())
            {
                directory = game.Directory;
                game.NewGame();
                game.Main.SaveGame();
                game.Game.Player.AddComponent(new Damage { Value = 100000 });
                game.Step(2);
                Assert.Equal(GameState.GameOver, game.Main.GameState);
            }

            using (var game = new TestGame(directory))
            {
                Assert.Equal("(N)ew Game | (Q)uit", ((TitleScreenVM)game.Screen).OptionsText);
            }
        }

        [Fact]
        public void LoadAndReplayWithNoFileLeaveTheTitleScreen()
        {
            using var game = new TestGame();
            var title = game.Screen;

            game.Main.LoadGame();
            game.Main.LoadReplay();
            game.Step(2);

            Assert.Equal(GameState.Title, game.Main.GameState);
            Assert.Same(title, game.Screen);
        }

        /// <summary>
        /// Game.Exit hands the exit to MonoGame's platform, which ends the run loop.
        /// </summary>
        private static bool HasQuit(TestGame game)
        {
            var platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Main);
            return (int)platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(platform) > 0;
        }

        private static string Describe(TestGame game)
        {
            var g = game.Game;
            var level = g.CurrentLevel;
            var items = g.Player.GetComponent<Inventory>().GetItems().Select(e => $"{e.Name}:{e.GetComponent<Attributes>()?.Level}");
            var actors = level.GetEntities().Where(e => e.GetComponent<Actor>() != null).Select(e => $"{e.Name}{e.Position}");
            return string.Join(" ",
                string.Join(",", g.Levels.Select(l => $"{l.Name}:{l.GetEntities().Count()}")), level.Name,
                level.Map.GetTiles().Count(t => level.DoesBlockVisibility(t.Point)), level.Pathfinder.walls.Count,
                level.GetEntities().Count(e => e.GetComponent<Display>()?.Visibility > 0),
                g.Player.Position, g.Player.GetComponent<Player>().NumActions, string.Join(",", items), string.Join(",", actors),
                g.Camera.position, g.Camera.rawZoom);
        }
    }
}
