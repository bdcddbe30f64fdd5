using System;
using System.IO;
using System.Reflection;
using MadIsland;
using RogueCore;
using RogueCore.Services;
using RogueCore.UI;
using Xunit;

// One game window at a time: every test class joins this collection.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MadIsland.Tests
{
    /// <summary>
    /// The real program as Program.Main creates it, stepped frame by frame, in a working directory
    /// of its own (saves and replays are written there).
    /// </summary>
    public sealed class TestGame : IDisposable
    {
        private readonly string _previousDirectory = System.IO.Directory.GetCurrentDirectory();

        public TestGame(string directory = null)
        {
            Directory = directory ?? System.IO.Directory.CreateTempSubdirectory("madisland").FullName;
            System.IO.Directory.SetCurrentDirectory(Directory);
            Main = new MadIslandMain();
            Step();
        }

        public string Directory { get; }

        public MadIslandMain Main { get; }

        public RogueGame Game => (RogueGame)Main.Game;

        public Inputs Inputs => Nez.Core.services.GetService<Inputs>();

        public object Screen
        {
            get
            {
                var manager = Nez.Core.services.GetService<ScreenManager>();
                var screen = (RogueScreen)typeof(ScreenManager).GetField("_screen", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
                return screen.Root.DataContext;
            }
        }

        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                Main.RunOneFrame();
            }
        }

        public void NewGame()
        {
            Main.NewGame();
            Step(2);
        }

        /// <summary>
        /// Plays buttons through the replay path, one a frame, as the game's own replay does.
        /// </summary>
        public void Press(params ObservableButton[] buttons)
        {
            Game.SetReplay(Array.ConvertAll(buttons, b => b.Id));
            Step(buttons.Length + 1);
        }

        public void Dispose()
        {
            Main.Dispose();
            System.IO.Directory.SetCurrentDirectory(_previousDirectory);
        }
    }
}
