namespace RogueCore.ViewModels
{
    #region Using Directives

    using System;
    using Nez;

    #endregion
    /// <summary>
    /// Adds mini-map sizing to the gameplay view model.
    /// </summary>
    public class GameplayWithMapVM : GameplayVM
    {
        #region Fields

        private int _lastMapWidth;

        private double _miniMapWidth;

        private double _miniMapHeight;

        #endregion
        #region Public Properties

        public double MiniMapWidth
        {
            get
            {
                return this._miniMapWidth;
            }

            set
            {
                this.SetProperty(ref this._miniMapWidth, value, nameof(this.MiniMapWidth));
            }
        }

        public double MiniMapHeight
        {
            get
            {
                return this._miniMapHeight;
            }

            set
            {
                this.SetProperty(ref this._miniMapHeight, value, nameof(this.MiniMapHeight));
            }
        }
        #endregion

        public override void Update()
        {
            base.Update();

            // Size is recomputed only when the map width changes. Because _lastMapWidth starts at
            // 0, the first update always computes it.
            if (this._game.CurrentLevel.Map.Width != this._lastMapWidth)
            {
                this._lastMapWidth = this._game.CurrentLevel.Map.Width;
                // Tiles get whole pixels. For example, 1280 px times 0.25 over an 80-wide map
                // gives 4 px, so the mini-map is 320 wide; a 90-wide map gives 3 px and 270. The
                // height takes the same tile size.
                int tileSize = (int)Math.Floor(Core.graphicsDevice.Viewport.Width * _settings.MiniMapRelativeWidth / this._game.CurrentLevel.Map.Width);
                this.MiniMapWidth = tileSize * this._game.CurrentLevel.Map.Width;
                this.MiniMapHeight = tileSize * this._game.CurrentLevel.Map.Height;
            }
        }
    }
}
