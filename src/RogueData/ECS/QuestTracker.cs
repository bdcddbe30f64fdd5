/*
 * Component holding a quest's Id, name and description, as filled by CreateQuestTracker.
 */
namespace RogueData.ECS
{
	public class QuestTracker : RogueComponent
	{
		public string DisplayName { get; set; }
		public string Description { get; set; }
		public string QuestId { get; set; }
	}
}
