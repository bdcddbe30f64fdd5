/*
 * Two Nez renderers. BlankRenderer draws nothing and backs the title scene, so only the clear
 * colour shows beneath the UI. RogueRenderer draws the game's ECS renderables group by group and
 * skips the disabled and off-camera ones. Both use render order 0.
 */
namespace RogueCore
{
    #region Using Directives

    using System.Collections.Generic;
    using Microsoft.Xna.Framework;
    using Microsoft.Xna.Framework.Graphics;
    using Nez;
    using RogueData.Interfaces;

    #endregion

    public class BlankRenderer : Renderer
    {
        #region Public Constructors and Destructors

        public BlankRenderer()
            : base(0)
        {
        }

        #endregion
        #region Public Methods

        /// <summary>
        /// Leaving this empty means a scene using it shows only its clear colour.
        /// </summary>
        public override void render(Scene scene)
        {
        }

        #endregion
    }

    /// <summary>
    ///     Simple renderer without extra stuff, for debugging
    /// </summary>
    public class RogueRenderer : Renderer
    {
        #region Fields

        /// <summary>
        /// The game is held so that its renderables are read fresh each frame, and entities added
        /// later are drawn too.
        /// </summary>
        private readonly IRogueGame _game;
        #endregion
        #region Public Constructors and Destructors

        public RogueRenderer(IRogueGame game)
            : base(0)
        {
            this._game = game;
        }

        #endregion
        #region Public Methods

        public override void render(Scene scene)
        {
            Camera camera = scene.camera;
            // The camera's begin and end calls bracket every draw in the loop below.
            this.beginRender(camera);
            
            IReadOnlyDictionary<int, List<IRenderable>> renderables = this._game.EcsManager.Renderables;
            // Groups are drawn in the order the dictionary yields its keys. Inside a group, items
            // are drawn by list index.
            foreach (int renderOrder in renderables.Keys)
            {
                List<IRenderable> renders = renderables[renderOrder];
                for (int i = 0; i < renders.Count; i++)
                {
                    IRenderable renderable = renders[i];
                    // Disabled renderables and those outside the camera view are skipped before
                    // any draw call.
                    if (!renderable.enabled || !renderable.isVisibleFromCamera(camera))
                    {
                        continue;
                    }

                    renderable.render(Graphics.instance, camera);
                }
            }

            this.endRender();
        }

        #endregion
    }
}
