/*
 * Component tagging an entity with interaction type flags, a related identifier and a cost.
 */
namespace RogueData.ECS
{
	public class Interaction : RogueComponent
	{
		public InteractionTypes Type { get; set; }
		public string Identifier { get; set; }
		public int Cost { get; set; }
	}
}
