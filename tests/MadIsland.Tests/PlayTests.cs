/*
 * Tests turn-based play by key presses on the fixed seed "play2": stepping and blocking, refused
 * moves, level changes, bump attacks and gem effects. It also covers drops, crystal pickups,
 * resting and enemy approach. Gem finds a carried item by name, and Place sets a thing at an
 * offset from the player's current position, so scenes are built around the start tile. Some tests
 * call ScreenInputManager.HandleButton directly, so they can read its false result and check that
 * the Actor's TimePool has not changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MadIsland.ECS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using RogueCore;
using RogueCore.Services;
using RogueData;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueUIData;
using Xunit;

namespace MadIsland.Tests
{
    /// <summary>
    /// With the seed "play2" the player starts on sand at (40,44) with walkable ground all around.
    /// </summary>
    public class PlayTests
    {
        private static IRogueEntity Gem(TestGame game, string name)
        {
            // Single throws unless exactly one carried item has the name, so each gem must be
            // carried once.
            return game.Game.Player.GetComponent<Inventory>().GetItems().Single(e => e.Name == name);
        }

        private static IRogueEntity Place(TestGame game, string thing, Point offset)
        {
            // The offset is taken from where the player is now, so moving the player first moves
            // where the thing lands.
            return game.Game.AddEntityFromThing(thing, game.Game.Player.Position + offset);
        }

        [Fact]
        public void ThePlayerStepsInEightDirectionsIsStoppedByBlockingThingsAndEnemiesTakeTheirTurn()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var start = player.Position;
            // Each tuple is the key out, the key back and the offset; the return keys (Down,
            // NumPad1, Left, NumPad7) cover the other four directions. For example, NumPad9 moves
            // by (1,-1) and NumPad1 brings the player back.
            var steps = new[] { (Keys.Up, Keys.Down, new Point(0, -1)), (Keys.NumPad9, Keys.NumPad1, new Point(1, -1)), (Keys.Right, Keys.Left, new Point(1, 0)), (Keys.NumPad3, Keys.NumPad7, new Point(1, 1)) };
            foreach (var (there, back, offset) in steps)
            {
                game.Key(there);
                Assert.Equal(start + offset, player.Position);
                game.Key(back);
                Assert.Equal(start, player.Position);
            }
            // Mountains directly north make the next Up press a blocked step.
            Place(game, "mountains", new Point(0, -1));
            var snake = Place(game, "snake", new Point(4, 0));
            game.Key(Keys.Up);
            Assert.Equal(start, player.Position);
            // The snake is placed after the eight steps, so its move shows that enemies still took
            // a turn on the blocked press.
            Assert.NotEqual(start + new Point(4, 0), snake.Position);
        }

        [Fact]
        public void AStepOffTheMapsEdgeIsRefusedAndSpendsNoTime()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            // Column 0 is the west edge, so West points off the map.
            player.Position = new Point(0, 5);
            var manager = Nez.Core.services.GetService<ScreenInputManager>();
            var time = player.GetComponent<Actor>().TimePool;

            // False means the input was not handled; no Movement is added and the TimePool is
            // unchanged, so no turn passes.
            Assert.False(manager.HandleButton(game.Inputs.West, game.Inputs, player));
            Assert.False(player.HasComponent<Movement>(false));
            Assert.Equal(time, player.GetComponent<Actor>().TimePool);
        }

        [Fact]
        public void GoingDownLeadsToAClearingWhoseEdgeReturnsToTheVisitedTileAndBackToTheSameClearing()
        {
            using var game = TestGame.Playing("play2");
            var island = game.Game.CurrentLevel;
            var player = game.Game.Player;
            var tile = player.Position;

            // Add goes down; from open sand it builds a clearing as a new level.
            game.Key(Keys.Add);
            var clearing = game.Game.CurrentLevel;
            Assert.NotEqual(island.Id, clearing.Id);
            // 70 / 3 is integer division, so the clearing is expected to be 23 tiles wide.
            Assert.Equal(70 / 3, clearing.Map.Width);
            Assert.Contains(clearing.GetEntities(), e => e.IsRelatedTo("character.mob.enemy"));

            // Column 1 is one step east of the clearing's west edge.
            player.Position = new Point(1, player.Position.Y);
            // Crystals listed on the edge tile before its ground, which holds the exit.
            var edge = new Point(0, player.Position.Y);
            // Single requires the edge tile to hold exactly one entity, its ground, before the
            // crystals are added.
            var ground = edge.GetEntities(InteractionTypes.All).Single();
            // While the crystals are placed, the ground stands on the player's tile; it is then
            // put back, so the step has to look past the crystals to find the exit.
            ground.Position = player.Position;
            Place(game, "crystals", new Point(-1, 0));
            ground.Position = edge;
            game.Key(Keys.Left);
            Assert.Equal(island.Id, game.Game.CurrentLevel.Id);
            // The player comes back to the tile it went down from, now marked by a "visited"
            // entity.
            Assert.Equal(tile, player.Position);
            Assert.Contains(player.Position.GetEntities(InteractionTypes.All), e => e.Name == "visited");

            // Going down from the visited tile reuses the clearing, as its unchanged Id shows,
            // instead of building another.
            game.Key(Keys.Add);
            Assert.Equal(clearing.Id, game.Game.CurrentLevel.Id);
        }

        [Fact]
        public void TheCaveLeadsDownToTheBossLevelAndExitUpLeadsBack()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            // Single requires this seed's island to hold exactly one cave.
            player.Position = game.Game.CurrentLevel.GetEntities().Single(e => e.Name == "cave").Position;
            var levels = new List<Guid>();
            // Each descent lands the player on an exit_up. On the first two levels the player is
            // moved onto the level's single exit_down for the next descent, and the third level
            // holds the beholder.
            for (int depth = 1; depth <= 3; depth++)
            {
                game.Key(Keys.Add);
                levels.Add(game.Game.CurrentLevel.Id);
                Assert.Contains(player.Position.GetEntities(InteractionTypes.All), e => e.Name == "exit_up");
                if (depth < 3)
                    player.Position = game.Game.CurrentLevel.GetEntities().Single(e => e.Name == "exit_down").Position;
            }
            Assert.Contains(game.Game.CurrentLevel.GetEntities(), e => e.Name == "beholder");

            // Subtract goes up, so from the third level it returns to the second, levels[1].
            game.Key(Keys.Subtract);
            Assert.Equal(levels[1], game.Game.CurrentLevel.Id);
        }

        [Fact]
        public void BumpingAttacksAndTheFourGemsBurnCurseSummonAndPush()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var inventory = player.GetComponent<Inventory>();
            var start = player.Position;
            // 1000 health keeps the player alive through the snake's attacks in this test.
            player.GetComponent<Attributes>().Health = 1000;
            Assert.True(inventory.TryEquipItem(Gem(game, "red_gem")));
            Assert.True(inventory.TryEquipItem(Gem(game, "blue_gem")));
            var snake = Place(game, "snake", new Point(1, 0));

            // Moving into the snake attacks it instead of stepping.
            game.Key(Keys.Right);
            Assert.Equal(start, player.Position);
            var health = snake.GetComponent<Attributes>();
            Assert.True(health.Health < health.MaxHealth);
            // With red and blue equipped, one hit gives both effects; sorting the texts removes
            // any dependence on component order.
            Assert.Equal(new[] { "on fire", "slow" }, snake.GetComponents<StatusEffect>(false).Select(e => e.DisplayText).OrderBy(t => t));
            // Five rests let both effects run out while the snake keeps hitting back, as the lower
            // player health shows.
            for (int turn = 0; turn < 5; turn++) game.Key(Keys.D5);
            Assert.Empty(snake.GetComponents<StatusEffect>(false));
            Assert.True(player.GetComponent<Attributes>().Health < 1000);

            inventory.UnequipItem(Gem(game, "red_gem"));
            inventory.UnequipItem(Gem(game, "blue_gem"));
            Assert.True(inventory.TryEquipItem(Gem(game, "brown_gem")));
            Assert.True(inventory.TryEquipItem(Gem(game, "white_gem")));
            // The snake is put back beside the player at full health, so a distance of 2 or more
            // after the bump shows it was pushed.
            snake.Position = start + new Point(1, 0);
            health.Health = health.MaxHealth;
            game.Key(Keys.Right);
            Assert.True(snake.GetDistanceTo(player) >= 2);
            // One rest later, a "beetle_ally" is on the level.
            game.Key(Keys.D5);
            Assert.Contains(game.Game.CurrentLevel.GetEntities(), e => e.Name == "beetle_ally");

            // A teleport with no pass-through entity within awareness leaves its entity in place.
            var gem = Place(game, "red_gem", new Point(0, 2));
            gem.AddComponent(new TeleportEffect());
            game.Key(Keys.D5);
            // After a rest with that teleport in effect, the gem still lies two tiles south.
            Assert.Equal(start + new Point(0, 2), gem.Position);
        }

        [Fact]
        public void AKilledEnemyIsRemovedAndLeavesWhatItCarried()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var wolf = Place(game, "wolf", new Point(1, 0));
            // With 1 health, one bump kills the wolf.
            wolf.GetComponent<Attributes>().Health = 1;

            game.Key(Keys.Right);
            // IsValid is false once the dead wolf has been removed.
            Assert.False(wolf.IsValid());
            // What the wolf carried, a white_crystal, is left on the tile where it died.
            Assert.Contains((player.Position + new Point(1, 0)).GetEntities(InteractionTypes.All), e => e.Name == "white_crystal");
            // LastKilledEnemy holds the killed thing's name.
            Assert.Equal("wolf", player.GetComponent<MadIslandPlayer>().LastKilledEnemy);
        }

        [Fact]
        public void PickedUpCrystalsRaiseTheirGemsLevelAndDroppingThemLowersIt()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            // Point.Zero puts the crystals under the player, where Space picks them up.
            var crystals = Place(game, "crystals", Point.Zero);
            crystals.GetComponent<Crystal>().Type = CrystalType.Red;
            crystals.GetComponent<Collectible>().Quantity = 5;

            game.Key(Keys.Space);
            Assert.Contains(crystals, player.GetComponent<Inventory>().GetItems());
            // Five red crystals raise red_gem to level 2; after they are dropped it returns to 1.
            Assert.Equal(2, Gem(game, "red_gem").GetComponent<Attributes>().Level);
            game.Key(Keys.I);
            for (int i = 0; i < 4; i++) game.Key(Keys.Right);
            var window = (InventoryWindow)Nez.Core.services.GetService<IInventoryWindow>();
            Assert.Equal(5, window.ItemQuantity);
            Assert.True(window.ShowItemValue);
            // The window shows the stack's quantity, 5, and its value, also 5.
            Assert.Equal(5, window.ItemValue);
            // A carried item that is not equippable drops too.
            crystals.RemoveComponent<Equippable>();
            // D drops the selected crystals onto the player's tile and takes back the gem level
            // they gave.
            game.Key(Keys.D);
            Assert.DoesNotContain(crystals, player.GetComponent<Inventory>().GetItems());
            Assert.Equal(player.Position, crystals.Position);
            Assert.Equal(1, Gem(game, "red_gem").GetComponent<Attributes>().Level);
        }

        [Fact]
        public void PickingUpOnAnEmptyTileSpendsNoTime()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var manager = Nez.Core.services.GetService<ScreenInputManager>();
            var time = player.GetComponent<Actor>().TimePool;

            // With nothing underfoot, Pickup returns false and the TimePool stays the same.
            Assert.False(manager.HandleButton(game.Inputs.Pickup, game.Inputs, player));
            Assert.Equal(time, player.GetComponent<Actor>().TimePool);
        }

        [Fact]
        public void RestingPassesOneTurnInPlace()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var start = player.Position;
            // NumActions counts the player's actions, so one rest adds exactly one.
            var actions = player.GetComponent<Player>().NumActions;

            game.Key(Keys.D5);
            Assert.Equal(start, player.Position);
            Assert.Equal(actions + 1, player.GetComponent<Player>().NumActions);
        }

        [Fact]
        public void AnEnemyNoticesApproachesAndAttacksThePlayer()
        {
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var snake = Place(game, "snake", new Point(3, 0));

            game.Key(Keys.D5);
            // After one rest, the Reaction component shows the snake has noticed the player, and
            // it has come closer than 3 tiles.
            Assert.True(snake.HasComponent<Reaction>(false));
            Assert.True(snake.GetDistanceTo(player) < 3);
            // Three more rests bring it close enough to attack, pushing health below the starting
            // 100.
            for (int turn = 0; turn < 3; turn++) game.Key(Keys.D5);
            Assert.True(player.GetComponent<Attributes>().Health < 100);
        }
    }
}
