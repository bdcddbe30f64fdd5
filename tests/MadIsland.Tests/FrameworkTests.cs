using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Nez;
using RogueCore;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Helpers;
using RogueData.Maps;
using Xunit;

namespace MadIsland.Tests
{
    /// <summary>
    /// Framework parts that MadIslandGame does not start, each added to a new game and run once.
    /// </summary>
    public class FrameworkTests
    {
        /// <summary>
        /// An inner point, away from every AI entity, whose two eastern neighbours are walkable map
        /// tiles too.
        /// </summary>
        private static Point WalkableRow(RogueGame game)
        {
            var map = game.CurrentLevel.Map;
            var others = game.EcsManager.GetComponentsOfType<AI>().Select(ai => ai.Entity.Position).ToList();
            return map.GetTiles().First(t => t.X > 0 && t.Y > 0 && t.X + 3 < map.Width && t.Y + 1 < map.Height && t.IsWalkable
                && map.GetTileAt(t.X + 1, t.Y).IsWalkable && map.GetTileAt(t.X + 2, t.Y).IsWalkable
                && others.All(p => p.GetDistanceTo(t.Point) > 4)).Point;
        }

        [Fact]
        public void QuestSystem_CompletesAnAcceptedFetchQuestOnceItsTargetIsCarried()
        {
            using var game = TestGame.Playing("framework");
            game.Game.EcsManager.AddLiveSystem(new QuestSystem(game.Game));
            var player = game.Game.Player;
            var quest = new Quest { Id = "gem", DisplayName = "Gem", Type = QuestType.Fetch, StartMessage = "Find a gem", ShowMessage = true };
            game.Game.AddEntityFromThing("floor", player.Position).AddComponent(quest);

            game.Key(Keys.D5);
            Assert.True(game.Game.IsPaused);
            game.Key(Keys.Enter);
            Assert.Equal(QuestProgress.Started, quest.ProgressState);
            Assert.Equal("gem", player.GetComponent<QuestTracker>().QuestId);

            player.GetComponent<Inventory>().GetItems().First().AddComponent(new QuestTarget { QuestId = "gem" });
            game.Key(Keys.D5);
            Assert.Equal(QuestProgress.Completed, quest.ProgressState);
        }

        [Fact]
        public void AutoInputSystem_TakesADownExitUnderfoot()
        {
            using var game = TestGame.Playing("framework");
            game.Game.EcsManager.AddLiveSystem(new AutoInputSystem(game.Game));
            var level = game.Game.CurrentLevel;

            // Every tile of the island holds a down exit, the player's spawn too.
            game.Game.Player.AddComponent(new AutoInput());
            game.Step();

            Assert.NotSame(level, game.Game.CurrentLevel);
        }

        [Fact]
        public void AutoInputSystem_StepsTowardTheNearestHatedEntity()
        {
            using var game = TestGame.Playing("framework");
            // Down to a clearing, whose inner tiles hold no down exit.
            game.Key(Keys.Add);
            game.Game.EcsManager.AddLiveSystem(new AutoInputSystem(game.Game));
            var start = WalkableRow(game.Game);
            var enemy = game.Game.AddEntityFromThing("beetle", start + new Point(2, 0));
            var ally = game.Game.AddEntityFromThing("beetle_ally", start);

            ally.AddComponent(new AutoInput());
            game.Step();

            // A frame can run more than one update, so the step is read from where the ally stands.
            Assert.True(ally.GetComponent<Movement>().TargetPosition.GetDistanceTo(enemy.Position) < 2);
        }

        [Fact]
        public void AaiSystem_RunsTheHighestPriorityAction()
        {
            using var game = TestGame.Playing("framework");
            var system = new AaiSystem(game.Game);
            game.Game.EcsManager.AddLiveSystem(system);
            var player = game.Game.Player;
            // A new beetle has no time to attack the player beside it.
            var beetle = game.Game.AddEntityFromThing("beetle", player.Position + new Point(1, 0));
            beetle.GetComponent<AI>().ChanceToFail = 0;
            system.ProcessEntity(beetle);
            Assert.Null(beetle.GetComponent<Combat>());

            // 100 points pay for the attack (priority 1) but not for its move (111, priority 0).
            beetle.GetComponent<Actor>().TimePool = 100;
            system.ProcessEntity(beetle);

            Assert.Null(beetle.GetComponent<Movement>());
            Assert.Equal(player.Id, beetle.GetComponent<Combat>().TargetId);

            // A health-scaled cost at a base Health below zero is unbounded, not negative.
            var attributes = beetle.GetComponent<Attributes>();
            attributes.HealthAffectsMovement = true;
            attributes.Health = -5;
            Assert.Equal(int.MaxValue, beetle.GetMoveCost());
        }

        [Fact]
        public void VisSimpleSystem_LightsTheDisplaysWithinThePlayersAwareness()
        {
            using var game = TestGame.Playing("framework");
            var system = new VisSimpleSystem(game.Game);
            game.Game.EcsManager.AddLiveSystem(system);
            var player = game.Game.Player;
            var displays = game.Game.CurrentLevel.GetEntities().Where(e => e.GetComponent<Display>()?.IsEnabled == true).ToList();
            displays.ForEach(e => e.GetComponent<Display>().Visibility = 0);

            system.ProcessEntity(player);

            // The player's own tile is not among its surroundings; only the player there is lit.
            var lit = displays.Where(e => e.GetComponent<Display>().Visibility == 1);
            var near = displays.Where(e => e.Position != player.Position
                && Math.Max(Math.Abs(e.Position.X - player.Position.X), Math.Abs(e.Position.Y - player.Position.Y)) <= player.Awareness()).Append(player);
            Assert.Equal(near.OrderBy(e => e.Id), lit.OrderBy(e => e.Id));
            Assert.True(near.First(e => e.IsRelatedTo(EntityType.Environment)).GetComponent<Display>().IsVisited);
        }

        [Fact]
        public void MazeMap_JoinsEveryCellIntoOnePassage()
        {
            using var game = new TestGame();
            var map = MazeMap.Create(21, 15);

            Assert.All(map.GetTiles().Where(t => t.X % 2 == 1 && t.Y % 2 == 1), t => Assert.True(t.IsWalkable));
            Assert.Single(map.WalkableRegions);
        }

        [Fact]
        public void LabyrinthMap_OpensLootRoomsInOneConnectedMaze()
        {
            using var game = new TestGame();
            var lootRooms = new List<RectangleF>();
            var map = LabyrinthMap.Create(31, 21, 3, lootRooms);

            Assert.Equal(3, lootRooms.Count);
            Assert.Single(map.WalkableRegions);
        }

        [Fact]
        public void RiverMap_RunsARiverFromTheLeftEdgeToAnyRowOfTheRightEdge()
        {
            using var game = new TestGame();
            // On a tall map the river's end row must be able to lie below row Width.
            var maps = Enumerable.Range(0, 10).Select(_ => RiverMap.Create(6, 40)).ToList();

            Assert.All(maps, m => Assert.Contains(m.GetBlockingTiles(), t => t.X == 0));
            Assert.All(maps, m => Assert.True(m.WalkableRegions.Count >= 2));
            Assert.Contains(maps, m => m.GetBlockingTiles().Where(t => t.X == 5).Min(t => t.Y) > 6);

            // The winding path's scatter of walls leaves its two ends open, so each search succeeds.
            Nez.Random.setSeed(1);
            Assert.All(Enumerable.Range(0, 5), _ => Assert.NotEmpty(MapHelper.GetWindingPath(new Point(0, 20), new Point(5, 30), 6, 40)));
        }
    }
}
