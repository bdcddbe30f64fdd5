/*
 * Configures and runs the game shell. The constructor sets display and map settings along with the
 * description and instructions shown to players, and the overrides supply the game instance, the
 * title screen and the game-over screen. Gem levels are kept in step with crystal counts by
 * recomputing them after every pickup or drop input, deferred through the scheduler. A run ends
 * either through the base game-over checks or when the player's inventory holds an item that has a
 * GameOver component.
 */
using EmptyKeys.UserInterface.Generated;
using MadIsland.ViewModels;
using RogueCore;
using RogueCore.Services;
using RogueCore.UI;
using RogueCore.ViewModels;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using RogueUIData.Generated;
using System;
using System.Linq;
using EmptyKeys.UserInterface.Controls;
using EmptyKeys.UserInterface.Media.Imaging;
using MelriTec;
using MadIsland.ECS;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Nez;
using StringExtensions = RogueData.Extensions.StringExtensions;

namespace MadIsland
{
    /// <summary>
    /// Per-run island data: the center cell of the island, whether the pirate has been placed, and
    /// the id of the island level.
    /// </summary>
    internal class MadIslandSaveData
    {
        public Point IslandCenter { get; set; }
        public bool PlacedPirate { get; set; }
        public Guid IslandLevelId { get; set; }
    }

    public class MadIslandMain : RogueMain
    {
        public MadIslandMain() : base("Mad Island")
        {
            Settings.ForegroundColor = new Color(219, 219, 221);
            Settings.BackgroundColor = new Color(31, 30, 35);
            Settings.TileSize = 32;
            Settings.MapWidth = 70;
            // 768 divided by 15.25 is about 50.36, and the cast truncates it to 50 rows.
            Settings.MapHeight = (int) (768 / 15.25f);
            Settings.VisitedVisibility = 1.0f;
            Settings.ShouldShowLoadingMessage = true;
            Settings.UseLightFalloff = true;
            Settings.AllowDiagonalMovement = true;
            Settings.UseMiniMap = true;
            Settings.Description =
                "You carry with you four powerful gems that control different elemental powers. Equip them in different" +
                " combinations and battle your way to the center of the island to retrieve the \"Heart of the Volcano\" and win" +
                " the game.";

            Settings.Instructions =
                "Each tile of the island is a unique space you can delve into. Use the 'Down' key to explore each one. Equip" +
                " your power gems from the inventory window to enhance your attacks in different ways.\n" +
                "Enemies get tougher the closer you get to the volcano, but you can level up your gems and gain extra" +
                " protection by collecting the crystals scattered around the island and dropped from enemies.\n" +
                "Try to find the \"Heart of the Volcano\" by defeating the one that guards it. If your health reaches" +
                " zero, you die and have to start over. Good luck!";
        }

        protected override void Initialize()
        {
            base.Initialize();
            // Pickup and Drop both trigger a recompute, because either one can change crystal
            // quantities.
            Core.services.GetService<Inputs>().Pickup.Subscribe(() => { UpdateGemLevels(); });
            Core.services.GetService<Inputs>().Drop.Subscribe(() => { UpdateGemLevels(); });
        }

        private void UpdateGemLevels()
        {
            // Does nothing while no game has been created.
            if (Game == null)
            {
                return;
            }

            // The update runs later through a zero-delay timer rather than inside the input
            // callback.
            Core.schedule(0, timer =>
            {
                var inv = Game.Player.GetComponent<Inventory>();
                // Crystals are matched to gems by CrystalType, and the first crystal item of that
                // type is used.
                var crystals = inv.GetItemsWithComponent<Crystal>();
                foreach (var gem in inv.GetItemsWithComponent<Gem>())
                {
                    var crystal = crystals.FirstOrDefault(c =>
                        c.GetComponent<Crystal>().Type == gem.GetComponent<Gem>().Type);
                    if (crystal != null)
                    {
                        // A gem gains one level per five crystals of its type: 0 to 4 crystals
                        // give level 1, 5 to 9 give level 2, and 12 give 1 + floor(2.4) = 3.
                        gem.GetComponent<Attributes>().Level = 1 + (int) Math.Floor(crystal.GetComponent<Collectible>().Quantity / 5f);
                    }
                    else
                    {
                        // Without a matching crystal the gem resets to level 1, so once this runs
                        // every gem is at level 1 or higher.
                        gem.GetComponent<Attributes>().Level = 1;
                    }
                }
            });
        }

        protected override RogueGame CreateGame(string seed)
        {
            return new MadIslandGame(seed, this);
        }

        protected override void CreateTitleScreen()
        {
			// Loads the title texture through the content pipeline and wraps it for the UI
			// renderer.
			var splashImage = new BitmapImage { Texture = EmptyKeys.UserInterface.Engine.Instance.Renderer.CreateTexture(Content.Load<Texture2D>("title"))};
			var data = new TitleScreenVM
			{
				Graphic = splashImage,
				GraphicHeight = 203,
				TitleText = "", 
			};
			var ui = new TitleScreenUI
			{
				DataContext = data
			};

			_screenManager.SetCurrentScreen( new RogueScreen(ui), Content );
		}

        protected override void CreateGameOverScreen()
        {
            // The view model captures the player's state at the moment this screen is created.
            var ui = new MadIslandGameOverUI {DataContext = new MadIslandGameOverVM(Game.Player)};
            Core.services.GetService<ScreenManager>().SetCurrentScreen(new RogueScreen(ui), null);
        }

        /// <summary>
        /// The base checks run first and an already-ended game is left as it is. Otherwise, holding
        /// any GameOver item ends the run while the player is still alive, so the game-over screen
        /// shows the success text.
        /// </summary>
        protected override void CheckForGameOver()
        {
            base.CheckForGameOver();

            if (GameState == GameState.GameOver)
            {
                return;
            }

            var gameOverItem = Game.Player.GetComponent<Inventory>().GetItemsWithComponent<GameOver>().FirstOrDefault();
            if (gameOverItem != null)
            {
                GameState = GameState.GameOver;
            }
        }
    }
}
