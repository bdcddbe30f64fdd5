using System;
using RogueData.Maps;

namespace RogueCore.Data
{
    /// <summary>
    /// One saved level: its id, name, entities and map.
    /// </summary>
    public class LevelData
    {
        public Guid Id { get; set; }
        public string LevelName { get; set; }
        public EntityData[] Entities { get; set; }
        public SerializableRogueMap Map { get; set; }
    }
}
