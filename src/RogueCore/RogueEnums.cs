using System;
using System.Linq;

namespace RogueCore
{
    public enum GameState
    {
        Title, Gameplay, GameOver
    }

    /// <summary>
    /// The order in which items are rendered
    /// 
    /// None, Environment, Lower, Items, Characters, Player,Overlay, UI
    /// </summary>
    public enum RenderLayer
    {
        None = 0,
        Environment = 1,
        Lower = 2,
        Items = 3,
        Characters = 4,
        Player = 5,
        Overlay = 6,
        UI = 7
    }

    /// <summary>
    /// Flags start at 2, so bit 1 is never used; combined members are unions of single bits.
    /// </summary>
    [Flags]
    public enum RogueDirections
    {
        None = 0,

        Up = 2,
        Down = 4,
        North = 8,
        South = 16,
        East = 32,
        West = 64,

        /// <summary>
        /// For example, NorthEast is 8 | 32 = 40.
        /// </summary>
        NorthEast = North | East,
        NorthWest = North | West,
        SouthEast = South | East,
        SouthWest = South | West,

        UpDown = Up | Down,

        /// <summary>
        /// BasicDirections covers every single-bit direction: 126.
        /// </summary>
        BasicDirections = Up | Down | North | South | East | West
    }

    public enum SpawnLocationType
    {
        Scatter, // Random
        InPlace // At the same position as the entity it's spawning from (if applicable)
    }

    public enum WindowLifetime
    {
        UntilClosed = 0,
        Short = 5
    }

    public enum WindowPosition
    {
        Top, Bottom
    }
}
