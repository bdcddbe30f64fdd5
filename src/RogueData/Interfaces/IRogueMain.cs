/*
 * Top-level application contract: pause and game state, the active game and settings, plus
 * starting, loading, replaying, saving and quitting.
 */
using RogueCore;

namespace RogueData.Interfaces
{
    public interface IRogueMain
    {
        bool IsGamePaused { get; }

        GameState GameState { get; }

        IRogueGame Game { get; }

        RogueSettings Settings { get; }

        void NewGame();

        void LoadGame();

        void LoadReplay();

        void SaveGame();

        void Quit();
    }
}
