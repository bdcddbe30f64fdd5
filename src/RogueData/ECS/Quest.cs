/*
 * Component holding a quest's string Id, its display texts, the messages for starting, in-progress
 * and completion states, a TakerIdentifier, its type and its progress state. ShowMessage starts
 * false. QuestExtensions copies only the Id, name and description into a QuestTracker.
 */
using Microsoft.Xna.Framework;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class Quest : RogueComponent
	{
		public string Id { get; set; }
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public string StartMessage { get; set; }
		public string IsStartedMessage { get; set; }
		public string OnCompletionMessage { get; set; }
		public string IsCompletedMessage { get; set; }
		public string TakerIdentifier { get; set; }

		public QuestType Type { get; set; }
		public QuestProgress ProgressState { get; set; }

		public bool ShowMessage { get; set; } = false;

		public Quest()
			: base()
		{ }
	}
}
