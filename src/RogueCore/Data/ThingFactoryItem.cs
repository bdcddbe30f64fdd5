/*
 * Pairs a thing name with an integer weight.
 */
namespace RogueCore.Data
{
    public struct ThingFactoryItem
    {
        public string Name { get; set; }
        public int Weight { get; set; }
    }
}
