/*
 * Runs a roguelike game as a Nez scene that owns every level, the ECS manager, the gameplay UI,
 * the camera and a list of recorded inputs. Initialize either builds a first level through the
 * abstract hooks or rebuilds all levels from saved GameData, then sets up the player, UI and
 * windows, and runs a first ECS update. UpdateLevel moves the player through an exit, either
 * generating a new level or reactivating a stored one, so that only the current level's entities
 * stay live. Subclasses supply the player, maps, systems and level setup, and may override the
 * optional virtual hooks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EmptyKeys.UserInterface;
using EmptyKeys.UserInterface.Controls;
using EmptyKeys.UserInterface.Generated;
using EmptyKeys.UserInterface.Input;
using EnumsNET;
using MelriTec;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Nez;
using Nez.Textures;
using RogueData.ECS;
using RogueData.Data;
using RogueData.Extensions;
using RogueData.Helpers;
using RogueData.Interfaces;
using RogueData.Managers;
using RogueData.Maps;
using RogueUIData;
using RogueCore.Data;
using RogueCore.Factories;
using RogueCore.Services;
using RogueCore.UI;
using RogueCore.ViewModels;
using DebugTimer = DebugUtils.DebugTimer;

namespace RogueCore
{
    public abstract class RogueGame : Scene, IRogueGame, IDisposable
    {
        protected readonly RogueMain _main;
        /// <summary>
        /// Every level ever created or loaded, keyed by its Id. Entries are never removed, so a
        /// level that was left can be looked up again when an exit leads back to it.
        /// </summary>
        private readonly Dictionary<Guid, RogueLevel> _levels = new Dictionary<Guid, RogueLevel>();

        /// <summary>
        /// Serves both as an append-only log of player inputs and, during replay, as a first-in
        /// first-out queue that GetNextRecordedInput drains.
        /// </summary>
        private List<int> _recordedInputs = new List<int>();

        /// <summary>
        /// Only set when loading a save. OnGameplayUiLoaded reads it to restore zoom and position
        /// after the follow camera exists.
        /// </summary>
        private CameraData _cameraData;
        protected GameplayVM _gameplayVM;
        protected UIRoot _gameplayUI;

        protected RogueGame(string seed, RogueMain main)
        {
            Seed = seed;
            // Hashing the seed string with a stable hash makes the same seed give the same
            // Nez.Random sequence on every run, so generation and replays repeat.
            Nez.Random.setSeed(seed.GetStableHashCode());

            _main = main;
            EcsManager = new RogueEcsManager(this);
        }

        /// <summary>
        /// Gives subclasses a way to call members through the IRogueGame interface.
        /// </summary>
        protected IRogueGame I => this;

        public bool IsPaused { get; set; }
        public bool IsNewTurn { get; set; }
        public bool IsReplay { get; set; }

        /// <summary>
        /// Single requires exactly one live Player component; it throws when there is none or more
        /// than one.
        /// </summary>
        public IRogueEntity Player => EcsManager.GetComponentsOfType<Player>(true).Single().Entity;
        public RogueLevel CurrentLevel { get; private set; }
        public IEnumerable<RogueLevel> Levels => _levels.Values;
        public RectangleF GameplayArea { get; private set; }
        public RogueSettings Settings { get; private set; }
        public RogueEcsManager EcsManager { get; }
        public string Seed { get; }
        public Camera Camera => camera;

        protected abstract IRogueEntity CreatePlayer();
        protected abstract RogueMap CreateMap(LevelExit fromExit = null);
        protected abstract IEnumerable<IRogueSystem> CreateSystems();
        protected abstract bool InitializeNewLevel(RogueLevel newLevel, LevelExit fromExit, out Point newPlayerPosition);

        /// <summary>
        /// The entity gets the saved Id, and the saved components are attached before
        /// InitializeEntity runs, so a RenderData component among them still gets its sprite.
        /// </summary>
        public IRogueEntity AddEntityFromData(EntityData entityData)
        {
            var entity = EntityCreationUtils.CreateEntity(entityData.Name, entityData.Taxonomy, entityData.Position, entityData.Id);

            foreach (var component in entityData.Components)
            {
                entity.AddComponent(component);
            }

            InitializeEntity(entity);

            return entity;
        }

        public IRogueEntity AddEntityFromThing(string thingName, Point position = default, Guid id = default)
        {
            var entity = EntityCreationUtils.CreateEntityFromThing(thingName, position, id);

            InitializeEntity(entity);

            return entity;
        }

        /// <summary>
        /// Returns null when the factory yields no entity; in that case nothing is registered with
        /// a level or the ECS manager.
        /// </summary>
        public IRogueEntity AddRandomEntityFromThings(string taxonomy, int level = 0, Point position = default, string habitat = null)
        {
            var entity = EntityCreationUtils.CreateRandomEntityFromThings(taxonomy, level, position, habitat);

            if (entity != null)
            {
                InitializeEntity(entity);
            }

            return entity;
        }

        public IRogueEntity AddRandomEntityFromThings(IReadOnlyList<ThingFactoryItem> factoryItems, Point position = default)
        {
            var entity = EntityCreationUtils.CreateRandomEntityFromThings(factoryItems, position);

            InitializeEntity(entity);

            return entity;
        }

        /// <summary>
        /// Mutates the caller's list: each chosen tile is removed, so later placements with the
        /// same list cannot reuse these tiles.
        /// </summary>
        public void AddThings(IReadOnlyList<ThingFactoryItem> factoryItems, IList<MapTile> walkableTiles, int count)
        {
            var randomMapTiles = walkableTiles.RandomElements(count, Nez.Random.random);

            foreach (var mapTile in randomMapTiles)
            {
                AddRandomEntityFromThings(factoryItems, mapTile.Point);
                walkableTiles.Remove(mapTile);
            }
        }

        public void AddEnvironmentEntities(IEnumerable<MapTile> mapTiles, string floorThingName = "floor", string wallThingName = "wall")
        {
            using (new DebugTimer("MapFactory.AddMapEntitiesFromTiles"))
            {
                foreach (var mapTile in mapTiles)
                {
                    if (mapTile.IsWalkable)
                    {
                        AddEntityFromThing(floorThingName, mapTile.Point);
                    }
                    else
                    {
                        AddEntityFromThing(wallThingName, mapTile.Point);
                    }
                }
            }
        }

        /// <summary>
        /// Shuffles the names and then cycles through them until count names are collected. For
        /// example, names {a,b,c} shuffled to {b,a,c} with count 5 give b,a,c,b,a. This needs at
        /// least one name whenever count is positive.
        /// </summary>
        public void AddRandomEntities(IList<MapTile> walkableTiles, int count, params string[] names)
        {
            names.shuffle();

            var combined = new List<string>(count);

            int index = 0;
            while (combined.Count < count)
            {
                combined.Add(names[index]);

                index++;
                if (index == names.Length)
                {
                    index = 0;
                }
            }

            for (var i = 0; i < combined.Count; i++)
            {
                // Each entity goes on a random remaining tile, and the tile is then removed from
                // the caller's list, so no two entities placed here share a tile.
                var mapTile = walkableTiles.RandomElement(Nez.Random.random);

                AddEntityFromThing(combined[i], mapTile.Point);

                walkableTiles.Remove(mapTile);
            }
        }

        #region Orchestration

        /// <summary>
        /// Stops player targeting if both the system and the player's Targeting component exist,
        /// closes all windows and unpauses the game.
        /// </summary>
        public void Cancel()
        {
            var targetingSystem = EcsManager.GetSystem<PlayerTargetingSystem>();

            var targeting = Player.GetComponent<Targeting>();

            if (targetingSystem != null && targeting != null)
            {
                targetingSystem.CancelTargeting(targeting);
                _gameplayVM.HideInfoWindow();
            }

            _gameplayVM.HideWindows();

            IsPaused = false;
        }

        public void Initialize(GameData gameData = null)
        {
            using (new DebugTimer("RogueGame.Initialize"))
            {
                // Replaces any ScreenInputManager left from an earlier scene, so input is routed
                // to this game.
                Core.services.RemoveService(typeof(ScreenInputManager));
                Core.services.AddService(new ScreenInputManager(this));

                // Systems must be registered before any level is built, because the entities
                // created during level setup are added to the ECS manager.
                AddSystems();

                IRogueEntity player;
                Point newPlayerPosition;

                if (gameData == null)
                {
                    var map = CreateMapInternal();

                    var level = new RogueLevel("level_0", map);
                    InitializeLevelInternal(level, null, out newPlayerPosition);

                    // The player is created after the level so it can be placed at the position
                    // that level setup chose.
                    player = CreatePlayer();
                    player.Position = newPlayerPosition;
                }
                else
                {
                    _cameraData = gameData.Camera;

                    _recordedInputs = gameData.RecordedInputs.ToList();

                    var levels = gameData.Levels.ToLevels().ToList();

                    foreach (var level in levels)
                    {
                        // Every saved level is registered, its walls and view blockers are rebuilt
                        // (they are not saved), and all but the current one have their entities stored.
                        _levels.Add(level.Id, level);
                        level.SetPathfinding();
                        level.SetVisibilityBlockers();

                        if (level.Id.Equals(gameData.CurrentLevelId))
                        {
                            CurrentLevel = level;
                        }
                        else
                        {
                            // Stored entities belong to inactive levels and are kept out of the
                            // live ECS until a level switch restores them.
                            level.StoreEntities(EcsManager);
                        }
                    }

                    // The player is searched for across all loaded levels. Saved inventory items
                    // are then hidden so they do not show up as map entities.
                    player = levels.SelectMany(l => l.GetEntities())
                        .FirstOrDefault(e => e.IsPlayer());

                    var inventory = player.GetComponent<Inventory>();

                    if (inventory != null)
                    {
                        foreach (var item in inventory.GetItems())
                        {
                            inventory.HideItem(item);
                        }
                    }
                }

                // This order matters. The player's Nez entity comes first, then the gameplay
                // screen, which wraps Player in a CharacterVM. Then come the map entity, any
                // subclass load handling, and finally the UI, windows and first ECS update.
                InitializePlayer(player);

                InitializeGameplayScreen();
                InitializeMap();

                if (gameData != null)
                {
                    ResolveLoadGameData(gameData);
                }

                PostInitializeInternal();

                // Assigns Point.Zero and then the real position, so the last assignment sets a new
                // value at the end of initialization.
                var position = Player.Position;
                Player.Position = Point.Zero;
                Player.Position = position;
            }
        }

        public void UpdateLevel(LevelExit exit)
        {
            // An exit whose ConnectedLevelId is still Guid.Empty has never been used, so a new
            // level must be generated. Any other value names a level already in _levels.
            bool isFirstVisit = exit.ConnectedLevelId.Equals(Guid.Empty);

            HideInfoWindow();

            if (isFirstVisit)
            {
                LoadNewLevel(exit);
            }
            else
            {
                LoadExistingLevel(exit);
            }

            if (Settings.AutoSave)
            {
                this.Save();
            }

            // Run a garbage collect to clean up some loaded data
            GC.Collect();
        }

        private void InitializePlayer(IRogueEntity player)
        {
            // Gives the player a Nez entity with a one-tile box collider. Settings must already be
            // loaded, which initialize() does.
            player.NezPlayer = new Nez.Entity("player");
            player.NezPlayer.addComponent(new BoxCollider(0, 0, Settings.TileSize, Settings.TileSize));
        }

        /// <summary>
        /// Add back to the scene so we can use nez to render
        /// </summary>
        private void InitializeMap()
        {
            var mapEntity = new Nez.Entity("map");
            mapEntity.attachToScene(this);
        }

        private RogueMap CreateMapInternal(LevelExit fromExit = null)
        {
            return CreateMap(fromExit);
        }

        /// <summary>
        /// CurrentLevel is switched before InitializeNewLevel runs, so entities created during that
        /// hook go into the new level through InitializeEntity. Pathfinding and visibility blockers
        /// are built afterward, once those entities exist.
        /// </summary>
        private bool InitializeLevelInternal(RogueLevel newLevel, LevelExit fromExit, out Point newPlayerPosition)
        {
            using (new DebugTimer("RogueGame.InitializeLevelInternal"))
            {
                CurrentLevel = newLevel;
                _levels.Add(newLevel.Id, newLevel);

                bool resolveResult = InitializeNewLevel(newLevel, fromExit, out newPlayerPosition);
                CurrentLevel.SetPathfinding();
                CurrentLevel.SetVisibilityBlockers();

                return resolveResult;
            }
        }

        private void PostInitializeInternal()
        {
            using (new DebugTimer("RogueGame.PostInitializeInternal"))
            {
                // Replaces the current screen with the gameplay UI. The Loaded and key handlers
                // are then attached, and the help and inventory windows are added.
                Core.services.GetService<ScreenManager>().SetCurrentScreen(new RogueScreen(_gameplayUI, _gameplayVM), null);
                InitializeUi(_gameplayUI);
                AddWindows(_gameplayVM);

                var allActors = CurrentLevel.GetEntities().Select(e => e.GetComponent<Actor>())
                    .WhereNotNull();

                foreach (var actor in allActors)
                {
                    // Staggers the actors' starting time so they do not all act on the same tick.
                    // Each actor has an even chance of 0 or a quarter of the base movement cost;
                    // with BaseMovementCost 100 that is 25.
                    float randomTime = Nez.Random.chance(0.5f) ? 0 : Settings.BaseMovementCost * 0.25f;
                    actor.AddTime((int)randomTime);
                }

                PostInitialize();

                // Runs the first ECS update with the true flag after the subclass's PostInitialize
                // hook has run.
                EcsManager.Update(true);
            }
        }

        protected virtual IEnumerable<IRogueSystem> CreateCleanupSystems()
        {
            return Enumerable.Empty<IRogueSystem>();
        }

        protected virtual void PostInitialize()
        {
            // Defining or overriding this is optional
        }

        protected virtual void PostUiLoaded()
        {
            // Defining or overriding this is optional
        }

        public virtual string GetCustomSaveData()
        {
            return null;
        }

        /// <summary>
        /// By default the player arrives on the position of the exit entity linked to the exit just
        /// used.
        /// </summary>
        protected virtual bool ResolveLoadExistingLevel(LevelExit fromExit, out Point newPlayerPosition)
        {
            var entity = EcsManager.TryGetEntity(fromExit.ConnectedExitEntityId);

            newPlayerPosition = entity.Position;

            return true;
        }

        protected virtual void ResolveLoadGameData(GameData gameData)
        {
            // Defining or overriding this is optional
        }

        /// <summary>
        /// Links the exit to a fresh Id before generation, so a later trip through the same exit
        /// takes the existing-level path.
        /// </summary>
        private void LoadNewLevel(LevelExit fromExit)
        {
            var previousLevel = CurrentLevel;

            var levelId = Guid.NewGuid();

            fromExit.ConnectedLevelId = levelId;

            string exitPointInfo = $"x:{fromExit.Entity.Position.X},y:{fromExit.Entity.Position.Y}";
            const string splitToken = "(from)";

            // Names the level after the count of known levels, the previous level's own name
            // without its "(from)" part, and the exit position. With one level known, "level_0",
            // and an exit at (4,7), the name is "level_1(from)level_0,x:4,y:7". The next level
            // from there becomes "level_2(from)level_1,x:…".
            var levelName = $"level_{_levels.Count}{splitToken}{previousLevel.Name.Split(new[] { splitToken }, StringSplitOptions.RemoveEmptyEntries).First()},{exitPointInfo}";

            var map = CreateMapInternal(fromExit);
            var newLevel = new RogueLevel(levelName, map, levelId);

            bool initializeMapResult = InitializeLevelInternal(newLevel, fromExit, out var newPlayerPosition);

            // On success the player's entities move into the new level and the old level's
            // entities are stored. On failure the previous level is made current again and the new
            // level's entities are stored; the new level stays in _levels and stays linked to the
            // exit.
            if (initializeMapResult)
            {
                previousLevel.TransferPlayerEntities(Player, newLevel, newPlayerPosition);

                previousLevel.StoreEntities(EcsManager);
            }
            else
            {
                CurrentLevel = previousLevel;

                newLevel.StoreEntities(EcsManager);
            }

            ResolveLoadLevel(fromExit);
        }

        private void LoadExistingLevel(LevelExit fromExit)
        {
            var previousLevel = CurrentLevel;

            // Switching CurrentLevel before the resolve hook lets overrides work against the level
            // being entered.
            var newLevel = _levels[fromExit.ConnectedLevelId];
            CurrentLevel = newLevel;

            bool initializeMapResult = ResolveLoadExistingLevel(fromExit, out var newPlayerPosition);

            if (initializeMapResult)
            {
                var exitEntity = EcsManager.TryGetEntity(fromExit.ConnectedExitEntityId);

                // Links the exit used to the matching exit in the target level. The old level's
                // entities are stored before the target level's entities are restored into the
                // live ECS.
                fromExit.ConnectTo(exitEntity.GetComponent<LevelExit>());

                previousLevel.TransferPlayerEntities(Player, newLevel, newPlayerPosition);

                previousLevel.StoreEntities(EcsManager);

                newLevel.RestoreEntities(EcsManager);
            }
            else
            {
                // On failure the player stays on the previous level, and the target level's
                // entities are stored again.
                CurrentLevel = previousLevel;

                newLevel.StoreEntities(EcsManager);
            }

            ResolveLoadLevel(fromExit);
        }

        protected virtual void ResolveLoadLevel(LevelExit fromExit)
        {
            // Defining or overriding this is optional
        }

        protected virtual void InitializeGameplayScreen()
        {
            if (Settings.UseMiniMap)
            {
                // The minimap layout gets its own view model and an extra renderer that draws into
                // that UI. Otherwise the plain gameplay UI is used.
                _gameplayUI = new GameplayWithMapUI(Screen.width, Screen.height);
                _gameplayVM = new GameplayWithMapVM();
                addRenderer(new MiniMapRenderer(this, (GameplayWithMapUI)_gameplayUI));
            }
            else
            {
                _gameplayUI = new GameplayUI(Screen.width, Screen.height);
                _gameplayVM = new GameplayVM();
            }

            // Needs the player entity to exist, so this must run after the player is created or
            // loaded.
            _gameplayVM.PlayerVm = new CharacterVM(Player);
            _gameplayUI.DataContext = _gameplayVM;
        }

        protected RogueLevel GetLevel(Guid levelID)
        {
            // Throws if the Id is unknown; only levels registered in _levels can be fetched.
            return _levels[levelID];
        }

        private void AddSystems()
        {
            foreach (var system in CreateSystems())
            {
                EcsManager.AddLiveSystem(system);
            }

            // Subclass cleanup systems are registered first and the DisposeSystem last, so it
            // follows them in the cleanup list.
            foreach (var system in CreateCleanupSystems())
            {
                EcsManager.AddCleanupSystem(system);
            }

            EcsManager.AddCleanupSystem(new DisposeSystem(this));
        }

        protected void AddWindows(GameplayVM gameplayVM)
        {
            var helpWindow = new HelpWindow();
            gameplayVM.Windows.Add(helpWindow);
            // Each window replaces any earlier service of its interface, so later lookups get this
            // game's windows. The inventory window exists only when the player has an Inventory.
            Core.services.RemoveService(typeof(IHelpWindow));
            Core.services.AddService<IHelpWindow>(helpWindow);

            var inventory = Player.GetComponent<Inventory>();
            if (inventory != null)
            {
                var inventoryWindow = new InventoryWindow(Player);
                gameplayVM.Windows.Add(inventoryWindow);
                Core.services.RemoveService(typeof(IInventoryWindow));
                Core.services.AddService<IInventoryWindow>(inventoryWindow);
            }
        }

        private void InitializeUi(UIElement uiRoot)
        {
            uiRoot.Loaded += OnGameplayUiLoaded;
            uiRoot.PreviewKeyDown += OnGameplayUiKeyDown;
        }

        private void OnGameplayUiKeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key preview as handled, so keys go no further through the UI. The one
            // exception is Ctrl+Shift+D in debug mode, which is left unhandled and passes on.
            bool showInfo = Settings.Debug && e.Key == KeyCode.D && Keyboard.Modifiers.HasAllFlags(ModifierKeys.Control | ModifierKeys.Shift);
            e.Handled = !showInfo;
        }

        private void OnGameplayUiLoaded(object sender, RoutedEventArgs e)
        {
            // Really hacky way to get the gameplay area
            var uiElement = (_gameplayUI.Content as Panel).Children.Flatten()
                .FirstOrDefault(p => p.Name == Settings.GameplayUiElement);

            GameplayArea = new RectangleF(uiElement.RenderPosition.X, uiElement.RenderPosition.Y, uiElement.RenderSize.Width, uiElement.RenderSize.Height);

            // Build the camera's inset
            float left = GameplayArea.left;
            float right = Screen.width - GameplayArea.right;
            float top = GameplayArea.top;
            float bottom = Screen.height - GameplayArea.bottom;

            var mapSize = new Vector2(Settings.MapWidth * Settings.TileSize, Settings.MapHeight * Settings.TileSize);

            // When the map fits inside the gameplay area on an axis, the camera inset uses the map
            // rectangle centred in that area instead of the area's edges. For example, on a
            // 1280x720 screen with a 1000x720 area at the origin and a 640x480 map, middleX is 180
            // and middleY is 120. That gives left 180, right 1280-820=460, top 120 and bottom
            // 720-600=120.
            float middleX = (GameplayArea.width - mapSize.X) / 2;
            float middleY = (GameplayArea.height - mapSize.Y) / 2;
            var centredMapArea = new RectangleF(GameplayArea.x + middleX, GameplayArea.y + middleY, mapSize.X, mapSize.Y);

            if (mapSize.X <= GameplayArea.width)
            {
                left = centredMapArea.left;
                right = Screen.width - centredMapArea.right;
            }

            if (mapSize.Y <= GameplayArea.height)
            {
                top = centredMapArea.top;
                bottom = Screen.height - centredMapArea.bottom;
            }

            // The follow camera is added before the saved camera state is applied, so the restored
            // zoom and position are set afterward and take effect.
            var followCamera = new DeadzoneFollowCamera(Player, camera);
            camera.setInset(left, right, top, bottom);
            camera.entity.addComponent(followCamera);

            // This gets set after initialization, so we need to do it this way and still have the zoom work
            if (_cameraData != null)
            {
                camera.rawZoom = _cameraData.Zoom;
                camera.position = _cameraData.Position;

                // Recomputes the camera matrix at once, so the restored zoom and position apply
                // before the next frame.
                camera.forceMatrixUpdate();
            }

            PostUiLoaded();
        }
        #endregion

        #region Overrides

        public override void initialize()
        {
            // Settings are read here; Initialize and the UI handlers use them, so this must run
            // before Initialize.
            Settings = Core.services.GetService<RogueSettings>();
            addRenderer(new RogueRenderer(this));

            clearColor = Settings.BackgroundColor;

            // Limits how far the camera can zoom in and out.
            camera.setMaximumZoom(2f);
            camera.setMinimumZoom(0.75f);
        }

        public override void update()
        {
            // While paused, neither the ECS systems nor the Nez scene's own update run.
            if (IsPaused)
            {
                // Skip updates
                return;
            }

            EcsManager.Update(false);

            base.update();
        }

        #endregion

        #region Helpers

        public void ShowInfoWindow(string line, WindowPosition screenPosition = WindowPosition.Top, WindowLifetime windowLifetime = WindowLifetime.UntilClosed)
        {
            _gameplayVM.ShowInfoWindow(line, screenPosition, windowLifetime);
        }

        public void ShowInfoWindow(string line, Vector2 position, WindowLifetime windowLifetime = WindowLifetime.UntilClosed)
        {
            _gameplayVM.ShowInfoWindow(line, position, windowLifetime);
        }

        public void ShowInfoWindow(IEnumerable<string> lines, Vector2 position, WindowLifetime windowLifetime = WindowLifetime.UntilClosed)
        {
            _gameplayVM.ShowInfoWindow(lines, position, windowLifetime);
        }

        public void HideInfoWindow()
        {
            _gameplayVM.HideInfoWindow();
        }

        #endregion

        #region Save/Restore

        /// <summary>
        /// Appends to the same list that replay drains, so recording and replay share one sequence.
        /// </summary>
        public void RecordInput(int inputId)
        {
            _recordedInputs.Add(inputId);
        }

        public void SetReplay(int[] recordedInputs)
        {
            // Adds to any inputs already in the list rather than replacing them.
            _recordedInputs.AddRange(recordedInputs);
            IsReplay = true;
        }

        public IReadOnlyList<int> GetRecordedInput()
        {
            // Returns the live list, not a copy; later recording or draining changes what the
            // caller sees.
            return _recordedInputs;
        }

        /// <summary>
        /// Takes inputs in the order they were recorded. It returns -1 once the list is empty, so
        /// callers can tell when the replay is over.
        /// </summary>
        public int GetNextRecordedInput()
        {
            int value = -1;

            if (_recordedInputs.Any())
            {
                value = _recordedInputs.First();
                _recordedInputs.RemoveAt(0);
            }

            return value;
        }

        #endregion

        #region Dispose

        public void Dispose()
        {
            // Disposes the gameplay view model before clearing all entities and systems from the
            // ECS manager.
            _gameplayVM.Dispose();
            EcsManager.Clear();
        }

        #endregion

        #region Utility

        private void InitializeEntity(IRogueEntity entity, RogueLevel rogueLevel = null)
        {
            // Adds the entity to the given level, or else to the current one. If neither exists,
            // as before the first level is built, the entity is added only to the ECS manager.
            var level = rogueLevel ?? CurrentLevel;
            level?.AddEntity(entity);
            EcsManager.AddEntity(entity);

            // Entities with RenderData get a sprite component built from the texture at their
            // image path. Its color starts as the background color.
            if (entity.HasComponent<RenderData>(false))
            {
                var settings = Core.services.GetService<RogueSettings>();

                var renderData = entity.GetComponent<RenderData>();
                var textureFactory = Core.services.GetService<TextureFactory>();
                var textureData = textureFactory.GetTextureData(renderData.ImagePath);

                var sprite = new RogueSpriteComponent
                {
                    Subtexture = textureData.Item1,
                    RenderLayer = renderData.RenderLayer,
                    Color = settings.BackgroundColor,
                    UseBackground = renderData.UseBackground
                };
                entity.AddComponent(sprite);
            }
        }

        #endregion
    }
}
