using System.Collections.Generic;
using System.Linq;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    /// <summary>
    /// Holds messages until the gameplay view model copies and clears them.
    /// </summary>
    [EcsManagerTrack]
    public class Log : RogueComponent
    {
        private readonly List<LogMessage> _messages = new List<LogMessage>();

        public IEnumerable<LogMessage> Messages => _messages;

        public void AddMessage(LogMessage message)
        {
            _messages.Add(message);
        }

        public void ClearMessages()
        {
            _messages.Clear();
        }
    }

    /// <summary>
    /// Index grows with every message logged, so messages keep their order.
    /// </summary>
    public class LogMessage
    {
        public string Text { get; set; }
        public int Index { get; set; }
        public bool IsDebugMessage { get; set; }
    }

    public static class LogExtensions
    {
        private static int _nextIndex;

        public static void LogMessage(this IRogueEntity entity, string text)
        {
            AddMessage(entity, text, false);
        }

        public static void LogDebugMessage(this IRogueEntity entity, string text)
        {
            AddMessage(entity, text, true);
        }

        /// <summary>
        /// Every message goes to one Log on an entity of its own, outside any level, so it is
        /// neither disabled with a level nor removed with the entity that logged it.
        /// </summary>
        private static void AddMessage(IRogueEntity entity, string text, bool isDebugMessage)
        {
            IRogueGame game = entity.Game;
            Log log = game.EcsManager.GetComponentsOfType<Log>(true).FirstOrDefault();
            if (log == null)
            {
                log = new Log();
                IRogueEntity logEntity = new RogueEntity(game);
                logEntity.AddComponent(log);
            }

            log.AddMessage(new LogMessage { Text = text, Index = _nextIndex++, IsDebugMessage = isDebugMessage });
        }
    }
}
