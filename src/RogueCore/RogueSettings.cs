using Microsoft.Xna.Framework;

namespace RogueCore
{
    /// <summary>
    /// Represents settings specific to the rogue game.
    /// </summary>
    public class RogueSettings
    {
        /// <summary>
        /// Properties not set here keep language defaults: Seed, Description and Instructions are
        /// null, and ShouldShowLoadingMessage and UseMiniMap are false.
        /// </summary>
        public RogueSettings()
        {
            Name = "RougeCore";
            GameplayUiElement = "GameplayWindow";
            MiniMapUiElement = "MiniMap";
            // This is a fraction of a width, not a pixel count.
            MiniMapRelativeWidth = .25f;
            DefaultFontName = "Px437_IBM_EGA8";
            DefaultFontSize = 18;
            LoadingMessage = "Generating Map...";

            // Every gameplay switch except UseHelp starts off, and movement is limited to the four
            // straight directions.
            Debug = false;
            AutoSave = false;
            UseHelp = true;
            AllowDiagonalMovement = false;
            MovementTrailLength = 8;
            BattleLength = 4;
            
            // Sprite, tile and inventory sizes are in pixels. For a 16-pixel atlas region,
            // TextureFactory.GetBitmapImage repeats each pixel 4 times for a size of 64 and 2
            // times for a size of 32.
            SpriteSize = 16;
            TileSize = 64;
            InventoryItemSize = 32;
            FullScreen = true;
            
            // Both visibility values start at zero.
            MinimumVisibility = 0.0f;
            VisitedVisibility = 0.0f;
            UseLightFalloff = true;
            BackgroundColor = Color.Black;
            // Alpha is 255, so the default foreground is fully opaque.
            ForegroundColor = new Color(215, 225, 220, 255);
            
            HitEffectDuration = .1f;
            // Movement cost, attack cost and speed all start at 100, so one move and one attack
            // cost the same amount.
            BaseMovementCost = 100;
            BaseAttackCost = 100;
            BaseAwareness = 10;
            BaseHealth = 100;
            BaseSpeed = 100;
            
            // A 46 by 32 map holds 1472 cells.
            MapWidth = 46;
            MapHeight = 32;
            ScreenWidth = 1366;
            ScreenHeight = 768;
            ScreenWidth = 1920;
            ScreenHeight = 1080;
        }
        
        #region Properties
        
        /// <summary>
        /// Gets or sets the game name.
        /// </summary>
        public string Name { get; set; }
        
        /// <summary>
        /// Gets or sets whether to display debugging information.
        /// </summary>
        public bool Debug { get; set; }
        
        /// <summary>
        /// Gets or sets whether to autosave when quiting.
        /// </summary>
        public bool AutoSave { get; set; }

        /// <summary>
        /// Gets or sets whether to allow diagonal movement.
        /// </summary>
        public bool AllowDiagonalMovement { get; set; }

        /// <summary>
        /// Gets or sets the length of the character's movement trail.
        /// </summary>
        public int MovementTrailLength { get; set; }

        /// <summary>
        /// Gets or sets the length of the message that displays when a battle occurs.
        /// </summary>
        public int BattleLength { get; set; }

        /// <summary>
        /// Gets or sets a seed to use for random number generation.
        /// </summary>
        public string Seed { get; set; }
        
        /// <summary>
        /// Gets or sets the map columns.
        /// </summary>
        public int MapWidth { get; set; }
        
        /// <summary>
        /// Gets or sets the map rows.
        /// </summary>
        public int MapHeight { get; set; }

        /// <summary>
        /// Gets or sets the base movement cost for character variants.
        /// </summary>
        public int BaseMovementCost { get; set; }
        
        /// <summary>
        /// Gets or sets the base attack cost for character variants.
        /// </summary>
        public int BaseAttackCost { get; set; }

        /// <summary>
        /// Gets or sets the base awareness for character variants.
        /// </summary>
        public int BaseAwareness { get; set; }

        /// <summary>
        /// Gets or sets the base health for character variants.
        /// </summary>
        public int BaseHealth { get; set; }

        /// <summary>
        /// Gets or sets the base speed for character variants.
        /// </summary>
        public int BaseSpeed { get; set; }
                
        /// <summary>
        /// Gets or sets the minimum visibility.
        /// </summary>
        public float MinimumVisibility { get; set; }
        
        /// <summary>
        /// Gets or sets the visibility of visited areas.
        /// </summary>
        public float VisitedVisibility { get; set; }

        /// <summary>
        /// Gets or sets whether to use light falloff.
        /// </summary>
        public bool UseLightFalloff { get; set; }
        
        /// <summary>
        /// Gets or sets the hit animation length.
        /// </summary>
        public float HitEffectDuration { get; set; }

        /// <summary>
        /// Gets or sets the foreground color.
        /// </summary>
        public Color ForegroundColor { get; set; }
        
        /// <summary>
        /// Gets or sets the background color.
        /// </summary>
        public Color BackgroundColor { get; set; }

        /// <summary>
        /// Gets or sets the name of the element that indicates the main game screen.
        /// </summary>
        public string GameplayUiElement { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the element that indicates the scene's mini map.
        /// </summary>
        public string MiniMapUiElement { get; set; }
        
        /// <summary>
        /// Gets or sets the name of the default font.
        /// </summary>
        public string DefaultFontName { get; set; }
        
        /// <summary>
        /// Gets or sets the default font size.
        /// </summary>
        public int DefaultFontSize { get; set; }
        
        /// <summary>
        /// Gets or sets whether to show the loading message.
        /// </summary>
        public bool ShouldShowLoadingMessage { get; set; }
        
        /// <summary>
        /// Gets or sets the message while loading a map.
        /// </summary>
        public string LoadingMessage { get; set; }

        /// <summary>
        /// Gets or sets whether to use a mini map display.
        /// </summary>
        public bool UseMiniMap { get; set; }
        
        /// <summary>
        /// Gets or sets whether to use tips and help.
        /// </summary>
        public bool UseHelp { get; set; }
        
        /// <summary>
        /// Gets or sets the relative width of the mini map control.
        /// </summary>
        public float MiniMapRelativeWidth { get; set; }
        
        /// <summary>
        /// Gets or sets the description of the game.
        /// </summary>
        /// <remarks>To be used in the title screen.</remarks>
        public string Description { get; set; }
        
        /// <summary>
        /// Gets or sets the instructions for the game.
        /// </summary>
        /// <remarks>To be used in the title screen.</remarks>
        public string Instructions { get; set; }
        
        /// <summary>
        /// Gets or sets whether to fullscreen the screen.
        /// </summary>
        public bool FullScreen { get; set; }
        
        /// <summary>
        /// Gets or sets the screen width.
        /// </summary>
        public int ScreenWidth { get; set; }
        
        /// <summary>
        /// Gets or sets the screen height.
        /// </summary>
        public int ScreenHeight { get; set; }
        
        /// <summary>
        /// Gets or sets the size of character/item/props etc sprites.
        /// </summary>
        public int SpriteSize { get; set; }
        
        /// <summary>
        /// Gets or sets the size of tiles.
        /// </summary>
        public int TileSize { get; set; }
        
        /// <summary>
        /// Gets or sets the size of the inventory items.
        /// </summary>
        public int InventoryItemSize { get; set; }
        
        #endregion
        
        #region Data
        
        /// <summary>
        /// Creates the settings <typeparamref name="T"/> with their defaults.
        /// </summary>
        /// <typeparam name="T">The settings type.</typeparam>
        public static T Load<T>() where T: RogueSettings, new()
        {
            // No data is read. The object only gets the defaults set in the constructor chain, and
            // the new() constraint lets a derived settings type replace them in its own
            // constructor.
            return new T();
        }
        
        #endregion
    }
}
