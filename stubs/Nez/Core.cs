// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Nez
{
    public interface IUpdatableManager
    {
        void update();
    }

    /// <summary>
    /// Only update is declared here; Nez's IUpdatable also has enabled and updateOrder, which
    /// decide whether a component updates and in which order.
    /// </summary>
    public interface IUpdatable
    {
        void update();
    }

    /// <summary>
    /// Empty in this stub; Nez's ITimer also offers stop, reset and access to a context object.
    /// </summary>
    public interface ITimer
    {
    }

    public class Core : Game
    {
        static Core _instance;

        /// <summary>
        /// Never read in this stub; in Nez it turns on debug drawing of the renderables.
        /// </summary>
        public static bool debugRenderEnabled;
        public static bool exitOnEscapeKeypress = true;

        internal readonly GraphicsDeviceManager graphicsManager;
        readonly List<IUpdatableManager> _globalManagers = new List<IUpdatableManager>();
        readonly TimerManager _timerManager = new TimerManager();
        Scene _scene;
        Scene _nextScene;
        readonly string _windowTitle;

        /// <summary>
        /// enableEntitySystems is ignored here; in Nez it decides whether scenes run their entity
        /// processors.
        /// </summary>
        public Core(int width = 1280, int height = 720, bool isFullScreen = false, bool enableEntitySystems = true,
            string windowTitle = "Nez", string contentDirectory = "Content")
        {
            // Reassigned on every construction so a later game in the same process takes over.
            _instance = this;
            Input.reset();

            graphicsManager = new GraphicsDeviceManager(this)
            {
                PreferredBackBufferWidth = width,
                PreferredBackBufferHeight = height,
                IsFullScreen = isFullScreen
            };
            _windowTitle = windowTitle;
            Content = new NezContentManager(Services, contentDirectory);
        }

        internal static Core instance => _instance;

        public static GameServiceContainer services => _instance.Services;

        public static ContentManager content => _instance.Content;

        public static GraphicsDevice graphicsDevice { get; private set; }

        public static Scene scene
        {
            get => _instance._scene;
            set
            {
                // The first scene starts at once; later changes take effect at the end of the update.
                if (_instance._scene == null)
                {
                    _instance._scene = value;
                    value.begin();
                }
                else
                {
                    _instance._nextScene = value;
                }
            }
        }

        public static ITimer schedule(float timeInSeconds, Action<ITimer> onTime)
        {
            return _instance._timerManager.schedule(timeInSeconds, onTime);
        }

        public static void registerGlobalManager(IUpdatableManager manager)
        {
            _instance._globalManagers.Add(manager);
        }

        public static void exit()
        {
            _instance.Exit();
        }

        protected override void Initialize()
        {
            base.Initialize();
            // The platform names the window after the assembly when it creates it.
            Window.Title = _windowTitle;
            graphicsDevice = GraphicsDevice;
            Graphics.instance = new Graphics(GraphicsDevice);
        }

        protected override void Update(GameTime gameTime)
        {
            _timerManager.frame++;
            Input.update();

            if (exitOnEscapeKeypress && Input.isKeyDown(Keys.Escape))
            {
                Exit();
                return;
            }

            // Newest first, then the timers (registered first in Nez).
            var managers = _globalManagers.ToArray();
            for (var i = managers.Length - 1; i >= 0; i--)
                managers[i].update();
            _timerManager.update((float)gameTime.ElapsedGameTime.TotalSeconds);

            // A scene that is being replaced gets no more updates.
            if (_scene != null && _nextScene == null)
                _scene.update();

            // The outgoing scene gets no last update and is never ended here; Nez still updates it
            // in this frame and calls its end before the swap.
            if (_nextScene != null)
            {
                _scene = _nextScene;
                _nextScene = null;
                _scene.begin();
            }

            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            if (_scene != null)
                _scene.render();
            base.Draw(gameTime);
        }
    }

    public static class Screen
    {
        static GraphicsDeviceManager manager => Core.instance.graphicsManager;

        public static int preferredBackBufferWidth
        {
            get => manager.PreferredBackBufferWidth;
            set => manager.PreferredBackBufferWidth = value;
        }

        public static int preferredBackBufferHeight
        {
            get => manager.PreferredBackBufferHeight;
            set => manager.PreferredBackBufferHeight = value;
        }

        public static bool isFullscreen
        {
            get => manager.IsFullScreen;
            set => manager.IsFullScreen = value;
        }

        public static void applyChanges() => manager.ApplyChanges();

        public static int width => Core.instance.GraphicsDevice?.PresentationParameters.BackBufferWidth ?? preferredBackBufferWidth;

        public static int height => Core.instance.GraphicsDevice?.PresentationParameters.BackBufferHeight ?? preferredBackBufferHeight;

        public static Vector2 center => new Vector2(width / 2f, height / 2f);
    }

    /// <summary>Timers on game time; a timer never fires in the frame it was scheduled in.</summary>
    internal class TimerManager
    {
        class Timer : ITimer
        {
            public float delay;
            public float elapsed;
            public int frame;
            public Action<ITimer> onTime;
        }

        readonly List<Timer> _timers = new List<Timer>();
        internal int frame;

        public ITimer schedule(float timeInSeconds, Action<ITimer> onTime)
        {
            var timer = new Timer { delay = timeInSeconds, frame = frame, onTime = onTime };
            _timers.Add(timer);
            return timer;
        }

        public void update(float deltaTime)
        {
            foreach (var timer in _timers.ToArray())
            {
                if (timer.frame == frame)
                    continue;

                timer.elapsed += deltaTime;
                if (timer.elapsed >= timer.delay)
                {
                    _timers.Remove(timer);
                    timer.onTime(timer);
                }
            }
        }
    }
}
