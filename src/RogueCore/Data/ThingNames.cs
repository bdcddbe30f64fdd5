/*
 * Exposes the name string of the player thing as a read-only property.
 */
namespace RogueCore.Data
{
    public static class ThingNames
    {
        private const string _player = "player";

        public static string Player => _player;
    }
}
