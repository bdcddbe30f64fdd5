using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using MadIsland;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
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
            // MonoGame shuts its sound system down with the first game disposed in a process and
            // does not start it again; this lets the next game's first sound start it anew.
            typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, 0);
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

        /// <summary>
        /// Holds the keys for one frame and lets them go on the next, as MonoGame's SDL platform
        /// keeps the keys that are down: the press takes a player's whole path through Inputs.
        /// </summary>
        public void Key(params Keys[] keys)
        {
            var down = (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
            down.AddRange(keys);
            Step();
            down.RemoveAll(keys.Contains);
            Step();
        }

        /// <summary>
        /// A game in play, built from the seed.
        /// </summary>
        public static TestGame Playing(string seed)
        {
            var game = new TestGame();
            game.NewGame(seed);
            return game;
        }

        /// <summary>
        /// Without a seed the game takes one from the clock, as RogueMain does.
        /// </summary>
        public void NewGame(string seed = null)
        {
            Main.Settings.Seed = seed;
            Main.NewGame();
            Step(2);
        }

        public void Dispose()
        {
            Main.Dispose();
            System.IO.Directory.SetCurrentDirectory(_previousDirectory);
        }
    }
}
