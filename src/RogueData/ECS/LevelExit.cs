using System;
using RogueCore;

namespace RogueData.ECS
{
    /// <summary>
    /// A way up or down to another level. ConnectedLevelId stays Guid.Empty until the exit is
    /// first used.
    /// </summary>
    [EcsManagerTrack]
    public class LevelExit : RogueComponent
    {
        public RogueDirections Direction { get; set; }
        public string Description { get; set; }
        public Guid LevelId { get; set; }
        public Guid ConnectedLevelId { get; set; }
        public Guid ConnectedExitEntityId { get; set; }
        public bool IsAutomaticallyTriggered { get; set; }

        /// <summary>
        /// Links this exit and the other one to each other.
        /// </summary>
        public void ConnectTo(LevelExit other)
        {
            ConnectedLevelId = other.LevelId;
            ConnectedExitEntityId = other.Entity.Id;
            other.ConnectedLevelId = LevelId;
            other.ConnectedExitEntityId = Entity.Id;
        }
    }
}
