/*
 * Checks saving, loading, replays, quitting and the save's removal on death by running the real
 * program in a working directory of its own and reading the files written there. One TestGame
 * plays and saves, then is disposed, and a second one opened on the same directory starts at the
 * title and loads or replays. Describe reduces a game to a single string, so a loaded or replayed
 * game is compared with the saved one by equality. HasQuit reads MonoGame's private exit flag by
 * reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Newtonsoft.Json.Linq;
using RogueCore;
using RogueCore.Services;
using RogueCore.ViewModels;
using MadIsland.ECS;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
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
            // These two presses are the inputs the replay file should record.
            game.Key(Keys.D5);

            game.Main.SaveGame();
            var replay = JObject.Parse(File.ReadAllText(Path.Combine(game.Directory, "replay.json")));
            Assert.Equal("save", (string)replay["Seed"]);
            // The replay holds the seed and the Ids of the inputs in the order pressed: East, then
            // Rest.
            Assert.Equal(new[] { game.Inputs.East.Id, game.Inputs.Rest.Id }, replay["RecordedInputs"].Select(t => (int)t));

            // With AutoSave on, going down writes save.json with no SaveGame call; it then holds
            // the island and the clearing, with the clearing current.
            game.Main.Settings.AutoSave = true;
            game.Key(Keys.Add);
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
                game.Key(Keys.Add);
                // The camera's position and zoom are part of the description, so a load must also
                // restore the view.
                saved = Describe(game) + game.Game.Camera.position + game.Game.Camera.rawZoom;
                customData = game.Game.GetCustomSaveData();
                game.Main.SaveGame();
            }

            using (var game = new TestGame(directory))
            {
                // A save.json in the directory adds (L)oad to the title options.
                Assert.Equal("(L)oad | (N)ew Game | (Q)uit", ((TitleScreenVM)game.Screen).OptionsText);
                game.Main.LoadGame();
                // Two frames let the loaded game settle before it is compared.
                game.Step(2);
                Assert.Equal(saved, Describe(game) + game.Game.Camera.position + game.Game.Camera.rawZoom);
                Assert.Equal(customData, game.Game.GetCustomSaveData());

                // Off the clearing's edge and back up to the island.
                var map = game.Game.CurrentLevel.Map;
                // A walkable tile in column 1 whose column-0 neighbour is also walkable, so Left
                // leaves the clearing by its edge; "level_0" is the island.
                game.Game.Player.Position = map.GetWalkableTiles().First(t => t.Point.X == 1 && map.GetTileAt(0, t.Point.Y).IsWalkable).Point;
                game.Key(Keys.Left);
                Assert.Equal("level_0", game.Game.CurrentLevel.Name);
            }
        }

        /// <summary>
        /// Played by keys with a second's frames after each, as a player leaves time between turns:
        /// into a clearing, a look at the inventory, a pickup of crystals and a fight until reaction
        /// bubbles have come and gone. While the inventory is open the test lays the crystals and a
        /// wolf; the replay waits at the same window, where the test lays them again.
        /// </summary>
        [Fact]
        public void AReplayedGameFollowsTheSavedOneThroughFightsAndPickups()
        {
            string directory;
            string played;
            using (var game = new TestGame())
            {
                directory = game.Directory;
                game.NewGame("replay");
                Play(game, Keys.Add);
                Play(game, Keys.I);
                Lay(game);
                Play(game, Keys.Escape);
                Play(game, Keys.Space);
                int reactionsGone = 0;
                // Up to 20 turns, stopping once reaction bubbles have twice appeared and gone.
                for (int turn = 0; turn < 20 && reactionsGone < 2; turn++)
                {
                    // The offset from the player to the nearest enemy.
                    var step = Enemies(game).OrderBy(e => e.GetDistanceTo(game.Game.Player)).First().Position - game.Game.Player.Position;
                    // When that enemy is adjacent, the offset plus one in each coordinate picks
                    // the key toward it, an attack; otherwise the player rests. For example, an
                    // offset of (1,-1) gives (2,0), which is NumPad9.
                    game.Key(Math.Abs(step.X) <= 1 && Math.Abs(step.Y) <= 1 ? Towards[(step.X + 1, step.Y + 1)] : Keys.D5);
                    // Reactions are read right after the key, before the frames pass; if none
                    // remain afterwards, one bubble has come and gone.
                    bool reacting = Enemies(game).Any(e => e.HasComponent<Reaction>(false));
                    game.Step(FramesBetweenTurns);
                    if (reacting && !Enemies(game).Any(e => e.HasComponent<Reaction>(false))) reactionsGone++;
                }
                Assert.Equal(2, reactionsGone);
                played = Describe(game);
                // The picked-up crystals raised the red gem to level 2.
                Assert.Contains("red_gem:2", played);
                // Ctrl+S saves, which also writes the replay.
                game.Key(Keys.LeftControl, Keys.S);
            }

            using (var game = new TestGame(directory))
            {
                // R on the title starts the replay of the saved directory's game.
                game.Key(Keys.R);
                while (!game.Game.IsPaused) game.Step();
                Lay(game);
                game.Key(Keys.Escape);
                while (game.Game.GetRecordedInput().Count > 0) game.Step();
                game.Step(FramesBetweenTurns);
                Assert.Equal(played, Describe(game));
            }
        }

        /// <summary>
        /// Keys by the offset to a neighbouring tile plus one in each coordinate: (0,0) is the
        /// offset (-1,-1), NumPad7. There is no entry for (1,1), the player's own tile.
        /// </summary>
        private static readonly Dictionary<(int, int), Keys> Towards = new Dictionary<(int, int), Keys>
        {
            [(0, 0)] = Keys.NumPad7, [(1, 0)] = Keys.Up, [(2, 0)] = Keys.NumPad9, [(0, 1)] = Keys.Left,
            [(2, 1)] = Keys.Right, [(0, 2)] = Keys.NumPad1, [(1, 2)] = Keys.Down, [(2, 2)] = Keys.NumPad3,
        };

        /// <summary>
        /// More than a second of game time at 60 updates a second: the reaction bubbles' timers
        /// run out between turns, as they do for a player.
        /// </summary>
        private const int FramesBetweenTurns = 70;

        /// <summary>
        /// A press and then the pause a player would leave before the next turn.
        /// </summary>
        private static void Play(TestGame game, Keys key)
        {
            game.Key(key);
            game.Step(FramesBetweenTurns);
        }

        private static IEnumerable<IRogueEntity> Enemies(TestGame game)
        {
            // ToList takes a snapshot, so enemies removed later do not change the result.
            return game.Game.CurrentLevel.GetEntities().Where(e => e.IsRelatedTo("character.mob.enemy")).ToList();
        }

        private static void Lay(TestGame game)
        {
            var player = game.Game.Player.Position;
            // The wolf goes on the first walkable tile at diagonal distance 3, so the same level
            // and position give the same tile in both runs.
            game.Game.AddEntityFromThing("wolf", game.Game.CurrentLevel.Map.GetWalkableTiles().First(t => t.Point.GetDiagonalDistance(player) == 3).Point);
            var crystals = game.Game.AddEntityFromThing("crystals", player);
            crystals.GetComponent<Crystal>().Type = CrystalType.Red;
            crystals.GetComponent<Collectible>().Quantity = 5;
        }

        [Fact]
        public void CtrlQSavesAndQuitsAndQOnTheTitleQuitsAtOnce()
        {
            using (var game = new TestGame())
            {
                game.NewGame();
                // Q alone during play does not quit; Ctrl+Q saves before quitting.
                game.Key(Keys.Q);
                Assert.False(HasQuit(game));
                game.Key(Keys.LeftControl, Keys.Q);
                Assert.True(File.Exists(Path.Combine(game.Directory, "save.json")));
                Assert.True(HasQuit(game));
            }

            using (var game = new TestGame())
            {
                // On the title screen, Q quits with no save written.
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
                // The damage far exceeds any health here, and two frames apply it.
                game.Game.Player.AddComponent(new Damage { Value = 100000 });
                game.Step(2);
                Assert.Equal(GameState.GameOver, game.Main.GameState);
            }

            using (var game = new TestGame(directory))
            {
                // Without (L)oad among the options, the save is gone.
                Assert.Equal("(N)ew Game | (Q)uit", ((TitleScreenVM)game.Screen).OptionsText);
            }
        }

        [Fact]
        public void LoadAndReplayWithNoFileLeaveTheTitleScreen()
        {
            using var game = new TestGame();
            var title = game.Screen;

            game.Main.LoadGame();
            // With no save or replay file, both calls leave the title screen in place as the same
            // object.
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
            // Reads Game's private Platform field, then that platform's _isExiting counter, which
            // is above zero once an exit has been asked for.
            var platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game.Main);
            return (int)platform.GetType().GetField("_isExiting", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(platform) > 0;
        }

        /// <summary>
        /// The levels, the player's items with their levels, and every actor's position and health.
        /// </summary>
        private static string Describe(TestGame game)
        {
            var g = game.Game;
            var level = g.CurrentLevel;
            // Items without Attributes print their name and an empty level.
            var items = g.Player.GetComponent<Inventory>().GetItems().Select(e => $"{e.Name}:{e.GetComponent<Attributes>()?.Level}");
            var actors = level.GetEntities().Where(e => e.GetComponent<Actor>() != null).Select(e => $"{e.Name}{e.Position}:{e.GetComponent<Attributes>()?.Health}");
            // Space-joined: each level's name and entity count, the current level's name, its
            // sight-blocking tiles, its pathfinder walls and its visible entities. Then come the
            // player's position and action count, the items and the actors.
            return string.Join(" ",
                string.Join(",", g.Levels.Select(l => $"{l.Name}:{l.GetEntities().Count()}")), level.Name,
                level.Map.GetTiles().Count(t => level.DoesBlockVisibility(t.Point)), level.Pathfinder.walls.Count,
                level.GetEntities().Count(e => e.GetComponent<Display>()?.Visibility > 0),
                g.Player.Position, g.Player.GetComponent<Player>().NumActions, string.Join(",", items), string.Join(",", actors));
        }
    }
}
