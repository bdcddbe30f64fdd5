/*
 * Component holding the thing identifier, level and location type that
 * EntitySpawnerExtensions.Activate uses to spawn an entity.
 */
using RogueCore;

namespace RogueData.ECS
{
	public class EntitySpawner : Activator
	{
		public string Identifier { get; set; }
		public int Level { get; set; }
		public SpawnLocationType LocationType { get; set; }

		public EntitySpawner()
			: base()
		{ }
	}
}
