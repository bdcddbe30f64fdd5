using RogueCore.Components;

namespace RogueCore
{
    /// <summary>
    /// Entity types registered with <see cref="IGameContext.DataManager"/>.
    /// </summary>
    public static class EntityType
    {
        /// <summary>
        /// A type of entity that corresponds to any character in the <see cref="MapComponent"/>.
        /// This includes the player character, npcs, etc.
        /// </summary>
        public static string Character => "character";
        
        /// <summary>
        /// A type of entity that corresponds to inventory weapons.
        /// </summary>
        public static string Weapon => "weapon";
        
        /// <summary>
        /// A type of entity that corresponds to inventory body armor.
        /// </summary>
        public static string Armor => "armor";

        /// <summary>
        /// A type of entity that corresponds to inventory ammo.
        /// </summary>
        public static string Ammo => "ammo";

        /// <summary>
        /// A type of entity that corresponds to any inventory item.
        /// </summary>
        public static string Item => "item";

        /// <summary>
        /// A type of entity that corresponds to environmental elements in the <see cref="MapComponent"/>.
        /// </summary>
        public static string Environment => "environment";

        /// <summary>
        /// A type of entity that corresponds to any map tile layers in the <see cref="MapComponent"/>.
        /// </summary>
        public static string Map => "map";
        
        /// <summary>
        /// A wildcard search type.
        /// </summary>
        public const string All = "all";
    }
}
