/*
 * Checks the program's first states: the title screen after a few frames, and after an unseeded
 * NewGame, a playable island. On the island the player stands on sand with four items, a visible
 * tip is shown, and the mini-map keeps the map's proportions.
 */
using System.Linq;
using RogueCore;
using RogueCore.ViewModels;
using RogueData.ECS;
using RogueData.Extensions;
using RogueUIData;
using Xunit;

namespace MadIsland.Tests
{
    public class StartTests
    {
        [Fact]
        public void TheProgramStartsOnItsTitleScreen()
        {
            using var game = new TestGame();
            // Three frames let the title screen come up before it is read.
            game.Step(3);

            Assert.Equal(GameState.Title, game.Main.GameState);
            var title = Assert.IsType<TitleScreenVM>(game.Screen);
            Assert.Equal("(N)ew Game | (Q)uit", title.OptionsText);
            Assert.StartsWith("You carry with you four powerful gems", title.Description);
        }

        [Fact]
        public void ANewGameBuildsTheIslandAndPlacesThePlayerOnSand()
        {
            using var game = new TestGame();
            game.NewGame();

            Assert.Equal(GameState.Gameplay, game.Main.GameState);
            var player = game.Game.Player;
            var ground = player.Position.GetEntities(EntityType.Environment).Select(e => e.Name);
            Assert.Contains("sand", ground);
            // These four items are the gems the title description mentions.
            Assert.Equal(4, player.GetComponent<Inventory>().GetItems().Count());
            var tip = ((GameplayVM)game.Screen).Windows.OfType<InfoWindow>().Single();
            Assert.True(tip.IsVisible);
            Assert.StartsWith("Go 'down' onto the island's surface", tip.Lines.Single());
            var map = game.Game.CurrentLevel.Map;
            var gameplay = (GameplayWithMapVM)game.Screen;
            // The mini-map's height is its width per map column times the map's number of rows.
            Assert.Equal(gameplay.MiniMapWidth / map.Width * map.Height, gameplay.MiniMapHeight);
        }
    }
}
