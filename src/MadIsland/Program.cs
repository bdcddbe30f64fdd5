/*
 * Registers the embedded-assembly resolver first, then creates, runs and disposes the game.
 */
using System;

namespace MadIsland
{
    public static class Program
    {
        [STAThread]
        static void Main()
        {
            Costura.AssemblyLoader.Attach();
            using var game = new MadIslandMain();
            game.Run();
        }
    }
}
