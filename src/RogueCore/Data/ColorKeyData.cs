/*
 * Pairs a name with an XNA color in a small value type.
 */
using Microsoft.Xna.Framework;

namespace RogueCore.Data
{
    public struct ColorKeyData
    {
        public string Name { get; set; }
        public Color Color { get; set; }
    }
}
