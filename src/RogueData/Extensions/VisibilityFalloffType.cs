/*
 * Shapes that visibility can fall off in: round, square or cross.
 */
using Microsoft.Xna.Framework;
using RogueData.Interfaces;

namespace RogueData.Extensions
{
    public enum VisibilityFalloffType
    {
        Round, Square, Cross
    }
}
