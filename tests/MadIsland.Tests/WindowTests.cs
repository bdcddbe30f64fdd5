/*
 * These xUnit tests each start a game with TestGame.Playing from a seed string and dispose it
 * through `using`. They drive the game with simulated key presses via `game.Key`, and sometimes
 * `game.Step`. They then check the result through entity components, the gameplay screen's view
 * models, and windows fetched from the Nez.Core service registry. Between them they cover the
 * inventory and help windows, targeting and firing, camera zoom, the message log with the player
 * panel, and tile visibility with crystal light.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using RogueCore.ViewModels;
using RogueCore;
using RogueCore.Services;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueUIData;
using Xunit;

namespace MadIsland.Tests
{
    public class WindowTests
    {
        [Fact]
        public void TheInventoryOpensPausedEquipsDropsAndClosesWithTheKeys()
        {
            using var game = TestGame.Playing("windows");
            var player = game.Game.Player;
            var inventory = player.GetComponent<Inventory>();
            // The window is looked up by interface and cast to its concrete type so the test can
            // read IsVisible and ItemName.
            var window = (InventoryWindow)Nez.Core.services.GetService<IInventoryWindow>();

            game.Key(Keys.I);
            Assert.True(window.IsVisible);
            Assert.True(game.Game.IsPaused);
            var first = window.ItemName;

            game.Key(Keys.Right);
            Assert.NotEqual(first, window.ItemName);
            // Single throws unless exactly one carried item has the selected display name, so this
            // also checks that the selection maps to one item.
            var second = inventory.GetItems().Single(i => i.DisplayName() == window.ItemName);

            game.Key(Keys.E);
            Assert.True(inventory.IsEquipped(second));
            // The gem now sits in the first equipment slot, left of the carried grid.
            game.Key(Keys.Left);
            game.Key(Keys.Left);
            game.Key(Keys.Left);
            Assert.Equal(second.DisplayName(), window.ItemName);
            game.Key(Keys.E);
            Assert.False(inventory.IsEquipped(second));
            // Three steps right from the emptied equipment slot lead back to the same gem, now
            // carried again in the grid.
            game.Key(Keys.Right);
            game.Key(Keys.Right);
            game.Key(Keys.Right);
            Assert.Equal(second.DisplayName(), window.ItemName);

            // D drops the selected gem, which leaves the inventory and lands on the player's tile.
            game.Key(Keys.D);
            Assert.DoesNotContain(second, inventory.GetItems());
            Assert.Equal(player.Position, second.Position);

            // With both slots full, a gem that stays equipped keeps its slot from a third gem.
            var gems = inventory.GetItems().ToList();
            gems[0].GetComponent<Equippable>().StaysEquipped = true;
            // Equipping here calls Inventory directly rather than going through the window; the
            // list still holds at least three items after the drop.
            Assert.True(inventory.TryEquipItem(gems[0]));
            Assert.True(inventory.TryEquipItem(gems[1]));
            Assert.False(inventory.TryEquipItem(gems[2]));
            Assert.True(inventory.IsEquipped(gems[0]));

            game.Key(Keys.I);
            Assert.False(window.IsVisible);
            Assert.False(game.Game.IsPaused);
        }

        [Fact]
        public void HelpOpensWithTheControlsAndEscapeClosesIt()
        {
            using var game = TestGame.Playing("windows");
            var help = (HelpWindow)Nez.Core.services.GetService<IHelpWindow>();

            game.Key(Keys.F1);
            Assert.True(help.IsVisible);
            Assert.True(game.Game.IsPaused);
            // GameplayControls holds key/description pairs, so the entry for "i" is matched on
            // both Key and Value.
            Assert.Contains(help.GameplayControls, c => c.Key == "i" && c.Value == "Open/Close inventory");
            Assert.StartsWith("Each tile of the island", help.InstructionParagraphs.First());

            game.Key(Keys.Escape);
            Assert.False(help.IsVisible);
            Assert.False(game.Game.IsPaused);
        }

        [Fact]
        public void TargetingAimsNamesMovesCyclesAndCancels()
        {
            using var game = TestGame.Playing("windows");
            var player = game.Game.Player;
            var beetle = game.Game.AddEntityFromThing("beetle", player.Position + new Point(2, 0));
            // One frame is stepped after adding the beetle and before any key is pressed.
            game.Step();
            var gameplay = (GameplayVM)game.Screen;

            game.Key(Keys.T);
            var targeting = player.GetComponent<Targeting>();
            // Pressing T aims at the beetle on its own, with AimOffset relative to the player: two
            // tiles east gives (2, 0), and the info window names it.
            Assert.Equal(new Point(2, 0), targeting.AimOffset);
            Assert.Equal("Beetle", gameplay.Windows.OfType<InfoWindow>().Single().Lines.First());

            game.Key(Keys.Down);
            // Down moves the aim one tile, from (2, 0) to (2, 1); Tab then snaps it back to the
            // beetle.
            Assert.Equal(new Point(2, 1), targeting.AimOffset);
            game.Key(Keys.Tab);
            Assert.Equal(new Point(2, 0), targeting.AimOffset);
            // A Tab that finds the aim already on the next target leaves the arrows working.
            game.Key(Keys.Tab);
            game.Key(Keys.Down);
            Assert.Equal(new Point(2, 1), targeting.AimOffset);

            game.Key(Keys.Escape);
            // Escape removes the Targeting component and closes its info window together.
            Assert.Null(player.GetComponent<Targeting>());
            Assert.Empty(gameplay.Windows.OfType<InfoWindow>());

            // Without a ranged weapon the second press only ends targeting.
            game.Key(Keys.T);
            game.Key(Keys.T);
            Assert.Null(player.GetComponent<Targeting>());
            // The beetle's health stays at 30, the value the firing test also compares against.
            Assert.Equal(30, beetle.GetComponent<Attributes>().Health);

            // With nothing in view, Tab finds none of an earlier targeting's entities.
            beetle.Remove();
            game.Key(Keys.T);
            game.Key(Keys.Tab);
            // With the beetle removed, Tab leaves the aim at Point.Zero, the player's own tile.
            Assert.Equal(Point.Zero, player.GetComponent<Targeting>().AimOffset);
        }

        [Fact]
        public void FiringSpendsTheEquippedAmmoAndATurnOnTheAimedEnemy()
        {
            using var game = TestGame.Playing("windows");
            var player = game.Game.Player;
            var inventory = player.GetComponent<Inventory>();
            var beetle = game.Game.AddEntityFromThing("beetle", player.Position + new Point(2, 0));
            // No thing of the game is ammo: a stack of two is made for the test.
            var ammo = game.Game.AddEntityFromThing("crystals", player.Position);
            // Marking the crystals as ammo with quantity 2 and limiting them to "Gem Slot 1" lets
            // the test see one shot spent and then the stack used up.
            ammo.Taxonomy = "ammo";
            ammo.GetComponent<Collectible>().Quantity = 2;
            ammo.GetComponent<Equippable>().EquippableSlots = new[] { "Gem Slot 1" };
            Assert.True(inventory.TryEquipItem(ammo));
            game.Step();
            // The action count is read now so the firing below can be shown to cost exactly one
            // turn.
            var actions = player.GetComponent<Player>().NumActions;

            game.Key(Keys.T);
            // The first T aims at the beetle and the second fires: health drops below 30, actions
            // rise by one, and the stack goes from 2 to 1.
            game.Key(Keys.T);
            Assert.True(beetle.GetComponent<Attributes>().Health < 30);
            Assert.Equal(actions + 1, player.GetComponent<Player>().NumActions);
            Assert.Equal(1, ammo.GetComponent<Collectible>().Quantity);

            game.Key(Keys.T);
            game.Key(Keys.T);
            // The second shot spends the last unit, and the ammo leaves the inventory.
            Assert.DoesNotContain(ammo, inventory.GetItems());
        }

        [Fact]
        public void ZoomStepsInAndOutBetweenTheGamesLimits()
        {
            using var game = TestGame.Playing("windows");
            var camera = game.Game.Camera;

            game.Key(Keys.PageUp);
            // One PageUp gives 1.25.
            Assert.Equal(1.25f, camera.rawZoom);
            for (int i = 0; i < 5; i++)
                game.Key(Keys.PageUp);
            // The five further presses go past the upper limit, so the zoom holds at 2.
            Assert.Equal(2f, camera.rawZoom);
            for (int i = 0; i < 10; i++)
                game.Key(Keys.PageDown);
            // Ten PageDowns likewise stop at the lower limit of 0.75.
            Assert.Equal(0.75f, camera.rawZoom);
        }

        [Fact]
        public void TheLogAndPlayerPanelFollowPickupCombatAndDeath()
        {
            using var game = TestGame.Playing("windows");
            var player = game.Game.Player;
            game.Game.AddEntityFromThing("spider", player.Position + new Point(1, 0));
            // The spider starts next to the player on the east, and a stack of four crystals lies
            // under the player.
            game.Game.AddEntityFromThing("crystals", player.Position).GetComponent<Collectible>().Quantity = 4;
            var gameplay = (GameplayVM)game.Screen;
            var panel = gameplay.PlayerVm;
            var defense = panel.Defense;

            game.Key(Keys.Space);
            Assert.Contains(gameplay.LogMessages, m => m.StartsWith("You pick up crystal"));
            // Space picks up the crystals, and the panel's Defense rises by 2 from the value read
            // before.
            Assert.Equal(defense + 2, panel.Defense);

            game.Key(Keys.D5);
            // Two presses of 5 give the adjacent spider turns to hit the player; the panel's
            // Health must then match the player's Attributes.
            game.Key(Keys.D5);
            Assert.Contains(gameplay.LogMessages, m => m.StartsWith("Spider hit you for"));
            Assert.Equal(player.GetComponent<Attributes>().Health, panel.Health);
            Assert.True(panel.Health < 100);

            // The red gem adds fire damage to the killing hit; the spider is destroyed once.
            Assert.True(player.GetComponent<Inventory>().TryEquipItem(player.GetComponent<Inventory>().GetItems().Single(e => e.Name == "red_gem")));
            // Moving right into the spider attacks it.
            game.Key(Keys.Right);
            Assert.Contains(gameplay.LogMessages, m => m.StartsWith("You hit the spider for"));
            // Assert.Single fails if the death message is logged twice, so this checks the spider
            // is destroyed only once.
            Assert.Single(gameplay.LogMessages, m => m == "Spider was destroyed!");
        }

        [Fact]
        public void UnseenTilesAreHiddenVisitedOnesStayAndCrystalsLightTheirTiles()
        {
            // With the seed "play2" the tile south of the player's start is walkable.
            using var game = TestGame.Playing("play2");
            var player = game.Game.Player;
            var start = player.Position;
            // Ground takes the first Environment entity at a point, the floor tile there.
            IRogueEntity Ground(Point p) => p.GetEntities(EntityType.Environment).First();
            var edge = Ground(start + new Point(0, -8));
            var far = Ground(start + new Point(0, -12));
            Assert.Equal(1f, edge.GetTotalVisibility());
            // Eight tiles north is still in view at full visibility, while twelve north has never
            // been seen, so its sprite alpha is 0.
            Assert.Equal(0, far.GetComponent<RogueSpriteComponent>().Color.A);

            // One step south puts the edge tile out of sight; having been seen, it stays shown.
            game.Key(Keys.Down);
            Assert.Equal(start + new Point(0, 1), player.Position);
            Assert.False(edge.GetComponent<Display>().IsVisible);
            // The edge tile is no longer in view, yet its total visibility stays 1 because it was
            // seen before; the far tile stays at 0.
            Assert.Equal(1f, edge.GetTotalVisibility());
            Assert.Equal(0f, far.GetTotalVisibility());

            var crystal = game.Game.AddEntityFromThing("crystals", start + new Point(0, 1));
            game.Step();
            var lit = Ground(crystal.Position);
            // After a step, the crystal's light tints the ground, so its sprite colour no longer
            // equals the Display's base colour.
            Assert.NotEqual(lit.GetComponent<Display>().SpriteColor, lit.GetComponent<RogueSpriteComponent>().Color);
        }
    }
}
