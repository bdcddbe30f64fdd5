/*
 * Empty component carrying no data beyond its base class.
 */
namespace RogueData.ECS
{
	public class GameOver : RogueComponent
	{
		public GameOver() : base() { }
	}
}
