/*
 * Builds a new QuestTracker from a quest, copying only its Id, DisplayName and Description.
 */
namespace RogueData.ECS
{
	public static class QuestExtensions
	{
		public static QuestTracker CreateQuestTracker(this Quest quest)
		{
			return new QuestTracker
			{
				QuestId = quest.Id,
				DisplayName = quest.DisplayName,
				Description = quest.Description
			};
		}
	}
}
