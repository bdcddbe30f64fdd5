/*
 * Runs the whole application on the Nez core. The constructor registers settings as a service
 * before anything else starts. Initialize sets up the window, the shared services, the UI engine
 * and fonts, and the title screen. NewGame, LoadGame and LoadReplay all go through one
 * InitializeGame path. That path disposes any previous game, builds a new one through the abstract
 * CreateGame and makes it the active scene. Each frame, Update and Draw pass GameState to the
 * screen manager. The IUpdatableManager hook watches a running game for the player's loss and then
 * switches to the game-over screen.
 */
namespace RogueCore
{
    #region Using Directives

    using System;
    using DebugUtils;
    using EmptyKeys.UserInterface;
    using EmptyKeys.UserInterface.Controls;
    using EmptyKeys.UserInterface.Generated;
    using EmptyKeys.UserInterface.Media;
    using EmptyKeys.UserInterface.Media.Imaging;
    using MelriTec.Extensions;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Content;
    using Microsoft.Xna.Framework.Graphics;
    using Microsoft.Xna.Framework.Input;
    using Nez;
    using RogueCore.Data;
    using RogueCore.Factories;
    using RogueCore.Services;
    using RogueCore.UI;
    using RogueCore.ViewModels;
    using RogueData.ECS;
    using RogueData.Extensions;
    using RogueData.Interfaces;

    #endregion

    /// <summary>
    /// Subclasses supply the concrete game through CreateGame and may override the screen and
    /// reaction-sprite hooks. The base call starts a 1280x720 windowed back buffer with content
    /// root "Content". Initialize then resizes it from settings.
    /// </summary>
    public abstract class RogueMain : Core, IRogueMain, IUpdatableManager
    {
        #region Public Constructors and Destructors

        protected RogueMain(string windowTitle, RogueSettings settings = null)
            : base(1280, 720, false, false, windowTitle, "Content")
        {
            // With no settings passed, the default settings are used. The window title always
            // overrides Name, which the title screen shows as its heading.
            this.Settings = settings ?? RogueSettings.Load<RogueSettings>();
            this.Settings.Name = windowTitle;

            // Can't use IoC here as too many dependencies down the chain.
            // You can pass too the classes that inherit RogueMain the settings class, this is why I am using a service locator here
            Core.services.AddService(this.Settings);
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Read every frame by the screen manager in Update and Draw. The game-over hook acts only
        /// while this is Gameplay.
        /// </summary>
        public GameState GameState { get; set; }

        public IRogueGame Game
        {
            get
            {
                return this._game;
            }
        }

        public RogueSettings Settings { get; }

        public bool IsGamePaused
        {
            get
            {
                // Before the first game exists, _game is null and this reads false.
                return this._game?.IsPaused ?? false;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// Stays null until the first new, loaded or replayed game. PreInitialize disposes it and
        /// replaces it with each later one.
        /// </summary>
        protected RogueGame _game;

        protected ScreenManager _screenManager;

        #endregion
        #region Public Methods

        public void NewGame()
        {
            using (new DebugTimer("RogueMain.StartNewGame"))
            {
                // With no Seed in settings, the current tick count as text seeds the game, so each
                // new game differs. A fixed Seed rebuilds the same one.
                this.InitializeGame(this.Settings.Seed ?? Environment.TickCount.ToString(), null);
            }
        }

        public void LoadGame()
        {
            using (new DebugTimer("RogueMain.LoadGame"))
            {
                GameData gameData = GameData.LoadSave();
                // When no save is returned, the current screen and game are left as they are.
                if (gameData != null)
                {
                    this.InitializeGame(gameData);
                }
            }
        }

        public void LoadReplay()
        {
            using (new DebugTimer("RogueMain.LoadReplay"))
            {
                ReplayData replayData = GameData.LoadReplay();
                // As with saves, no replay data means nothing changes.
                if (replayData != null)
                {
                    this.InitializeGame(replayData);
                }
            }
        }

        public void SaveGame()
        {
            // Needs a started game, because _game is used without a null check.
            this._game.Save();
        }

        public void Quit()
        {
            exit();
        }

        #endregion
        #region Methods

        protected override void Initialize()
        {
            // Escape-to-exit is turned off so the key reaches the game's own input handling.
            InitializeNezGlobals(this.Settings);
            if (this.Settings.FullScreen)
            {
                // Full screen takes the display's current resolution and hides the mouse. Windowed
                // mode uses the configured size instead.
                Screen.preferredBackBufferWidth = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width;
                Screen.preferredBackBufferHeight = GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height;
                Screen.isFullscreen = true;
                this.IsMouseVisible = false;
            }
            else
            {
                Screen.preferredBackBufferWidth = this.Settings.ScreenWidth;
                Screen.preferredBackBufferHeight = this.Settings.ScreenHeight;
                Screen.isFullscreen = false;
            }

            // The chosen back buffer size is applied before base.Initialize and before the UI
            // engine below reads Screen.width and Screen.height.
            Screen.applyChanges();

            base.Initialize();

            // Debug is passed on so the screen manager can match the debug setting.
            this._screenManager = new ScreenManager(this.Settings.Debug);
            services.AddService(this._screenManager);
            services.AddService(KeysManager.Load());
            services.AddService(ThingManager.Load());
            services.AddService(new TextureFactory());
            services.AddService(new SoundManager());
            
            Inputs inputs = new Inputs();
            services.AddService(inputs);
            // Registered under the interface so that view models can reach the running game, as
            // RogueViewModelBase does in its constructor.
            services.AddService(this as IRogueMain);

            // Registering itself makes Nez call IUpdatableManager.update each frame, and that call
            // drives the game-over check.
            registerGlobalManager(this);
            registerGlobalManager(new GlobalInputManager(this));
            registerGlobalManager(inputs);

            // The UI engine is created before the fonts, because the default font below is made
            // through Engine.Instance.Renderer.
            MonoGameEngine engine = new MonoGameEngine(graphicsDevice, Screen.width, Screen.height);

            // For example, DefaultFontName "Ui" with DefaultFontSize 12 loads the content asset
            // "Ui_12_Regular".
            string fontname = string.Format("{0}_{1}_Regular", this.Settings.DefaultFontName, this.Settings.DefaultFontSize);
            SpriteFont uiFont = this.Content.Load<SpriteFont>(fontname);
	        FontManager.DefaultFont = Engine.Instance.Renderer.CreateFont(uiFont);
            // Each call maps a UI size to a font asset by the same 4/3 ratio: 12*4/3 = 16, 18*4/3
            // = 24, and the 128 asset serves 128*4/3, about 170.67.
            FontManager.Instance.AddFont(this.Settings.DefaultFontName, 16, FontStyle.Regular, this.Settings.DefaultFontName + "_12_Regular");
            FontManager.Instance.AddFont(this.Settings.DefaultFontName, 24, FontStyle.Regular, this.Settings.DefaultFontName + "_18_Regular");
            FontManager.Instance.AddFont(this.Settings.DefaultFontName, 128f * 4 / 3, FontStyle.Regular, this.Settings.DefaultFontName + "_128_Regular");

            // Needs the TextureFactory registered above.
            this.InitializeReactionSprites();

            this.CreateTitleScreen();

            // The title scene clears to the background colour and draws nothing itself. The title
            // UI is drawn by the screen manager in Draw.
            Scene scene = new Scene {
                                        clearColor = this.Settings.BackgroundColor
                                    };
            scene.addRenderer(new BlankRenderer());
            Core.scene = scene;
        }

        protected virtual void CheckForGameOver()
        {
            // Returning when there is no player or the game is already over makes the game-over
            // switch happen only once.
            if (this._game.Player == null || this.GameState == GameState.GameOver)
            {
                return;
            }

            if (this._game.Player.IsNotValid())
            {
                this.GameState = GameState.GameOver;
            }
        }

        /// <summary>
        /// InitializeGame calls this with the seed. The returned game is then initialized and
        /// becomes the scene.
        /// </summary>
        protected abstract RogueGame CreateGame(string seed);

        /// <summary>
        /// Extend to change rendering
        /// </summary>
        protected virtual void ResolveGameOver()
        {
        }

        /// <summary>
        /// Extend to change rendering
        /// </summary>
        protected virtual void ResolveReactionSprites()
        {
        }

        /// <summary>
        /// The title screen loads with this.Content, while the game-over screen passes null.
        /// </summary>
        protected virtual void CreateTitleScreen()
        {
            TitleScreenVM viewModel = new TitleScreenVM();
            UIRoot gameScreenUi = new TitleScreenUI { DataContext = viewModel };

            this._screenManager.SetCurrentScreen(new RogueScreen(gameScreenUi), this.Content);
        }

        protected virtual void CreateGameOverScreen()
        {
            GameOverScreenUI gameScreenUi = new GameOverScreenUI { DataContext = new GameOverScreenVM() };

            this._screenManager.SetCurrentScreen(new RogueScreen(gameScreenUi), null);
        }

        public static void InitializeNezGlobals(RogueSettings settings)
        {
            debugRenderEnabled = settings.Debug;
            exitOnEscapeKeypress = false;
        }

        private void InitializeGame(GameData gameData)
        {
            this.InitializeGame(gameData.Seed, gameData);
        }

        private void InitializeGame(ReplayData replayData)
        {
            // A replay starts a fresh game from the recorded seed without save data. The recorded
            // inputs are then handed over to be played back.
            this.InitializeGame(replayData.Seed, null);
            this._game.SetReplay(replayData.RecordedInputs);
        }

        private void InitializeGame(string seed, GameData gameData = null)
        {
            using (new DebugTimer("RogueMain.InitializeGame"))
            {
                // The previous game is torn down before the new one is created.
                this.PreInitialize();

                using (new DebugTimer("RogueMain.CreateGame"))
                {
                    this._game = this.CreateGame(seed);
                }
                // gameData is null for a new game and for a replay, and holds the saved state when
                // loading.
                this._game.Initialize(gameData);

                // The game becomes the active Nez scene. Setting Gameplay enables the game-over
                // check in update.
                scene = this._game;
                this.GameState = GameState.Gameplay;
            }
        }

        private void PreInitialize()
        {
            if (this._game != null)
            {
                // On the first start _game is null and nothing happens here. Otherwise the service
                // entry is removed, the old game is disposed and dropped, and a collection is
                // forced before the new game is built.
                services.RemoveService(typeof(RogueGame));
                this._game.Dispose();
                this._game = null;
                GC.Collect();
            }
        }

        private void InitializeReactionSprites()
        {
            TextureFactory factory = services.GetService<TextureFactory>();
            foreach (object value in Enum.GetValues(typeof(ReactionType)))
            {
                // Each enum member gets a lower-case atlas path. For example, a member named Angry
                // gives "atlas:SpriteSheet[react_angry]". ResolveReactionSprites runs afterwards,
                // so subclasses can replace these defaults.
                factory.RegisterReactionImagePath((ReactionType)value, $"atlas:SpriteSheet[react_{value.ToString().ToLowerInvariant()}]");
            }

            this.ResolveReactionSprites();
        }
        protected override void Update(GameTime gameTime)
        {
            base.Update(gameTime);

            // The screen manager uses the state to decide what to update and draw.
            this._screenManager.Update(gameTime, this.GameState);
        }

        protected override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            this._screenManager.Draw(gameTime, this.GameState);
        }

        #endregion

        #region IUpdatableManager Methods

        void IUpdatableManager.update()
        {
            // Only a running game is checked. After GameOver nothing here runs until a new game
            // sets Gameplay.
            if (this.GameState != GameState.Gameplay)
            {
                return;
            }

            this.CheckForGameOver();

            if (this.GameState == GameState.GameOver)
            {
                // The player is hidden by painting its sprite in the background colour. Removing
                // KeyboardInput stops it from being moved.
                this._game.Player.GetComponent<Display>().SpriteColor = this.Settings.BackgroundColor;
                this._game.Player.RemoveComponent<KeyboardInput>();

                this.ResolveGameOver();

                // The game-over UI replaces the current screen, and a fresh scene with a
                // DefaultRenderer replaces the game scene. _game itself is kept until
                // PreInitialize disposes it at the next start.
                this.CreateGameOverScreen();

                Scene scene = new Scene {
                                            clearColor = this.Settings.BackgroundColor
                                        };
                scene.addRenderer(new DefaultRenderer());
                Core.scene = scene;
            }
        }

        #endregion
    }
}
