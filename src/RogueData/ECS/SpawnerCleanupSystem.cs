/*
 * When an entity with spawners is being disposed, activates each of its spawners set to trigger on
 * death, so their spawns happen as the owner is removed.
 */
using System.Linq;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class SpawnerCleanupSystem : RogueCleanupSystem
	{
		public SpawnerCleanupSystem(IRogueGame game)
			: base(game, EcsMatcherType.All, typeof(EntitySpawner), typeof(Dispose))
		{
		}

		protected override void Process(IRogueEntity entity)
		{
			foreach (EntitySpawner spawner in entity.GetComponents<EntitySpawner>(false).Where(c => c.ActivationType == ActivationType.Death))
			{
				spawner.Activate();
			}
		}
	}
}
