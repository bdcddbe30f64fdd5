/*
 * Maps each RogueDirections value to the one facing the other way, pairing Up with Down, the four
 * compass points with each other and the four diagonals with each other.
 */
namespace RogueCore
{
    /// <summary>
    /// Extensions to the <see cref="RogueDirections"/> enum.
    /// </summary>
    public static class RogueDirectionExtensions
    {
        /// <summary>
        /// Returns the opposite <see cref="RogueDirections"/> of the given direction.
        /// </summary>
        public static RogueDirections GetOpposite(this RogueDirections direction)
        {
            switch (direction)
            {
                case RogueDirections.Up: return RogueDirections.Down;
                case RogueDirections.Down: return RogueDirections.Up;
                case RogueDirections.North: return RogueDirections.South;
                case RogueDirections.South: return RogueDirections.North;
                case RogueDirections.East: return RogueDirections.West;
                case RogueDirections.West: return RogueDirections.East;
                case RogueDirections.NorthEast: return RogueDirections.SouthWest;
                case RogueDirections.NorthWest: return RogueDirections.SouthEast;
                case RogueDirections.SouthEast: return RogueDirections.NorthWest;
                case RogueDirections.SouthWest: return RogueDirections.NorthEast;
                // None and any value not listed map to None, so a direction without an opposite
                // yields None rather than an exception.
                default: return RogueDirections.None;
            }
        }
    }
}
