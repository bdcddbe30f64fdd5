/*
 * Component linking an entity to a quest through the quest's string Id.
 */
using Microsoft.Xna.Framework;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class QuestTarget : RogueComponent
	{
		public string QuestId { get; set; }

		public QuestTarget() : base() { }
	}
}
