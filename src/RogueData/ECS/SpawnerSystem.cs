/*
 * Activates the entity spawners and effect spawners whose activator condition is met. Each set is
 * copied into a list before the loop, so the loops walk a fixed set. Effect spawners are activated
 * without setting Entity again first.
 */
using System.Linq;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class SpawnerSystem : RogueSystem
	{
		public SpawnerSystem(IRogueGame game)
			: base(game, EcsMatcherType.Any, typeof(EntitySpawner), typeof(EffectSpawner))
		{
		}

		protected override void Process(IRogueEntity entity)
		{
			var spawners = entity.GetComponents<EntitySpawner>(false).ToList();
			for (var i = 0; i < spawners.Count; i++)
			{
				EntitySpawner spawner = spawners[i];
				if (spawner.CheckActivator())
				{
					// On its last turn CheckActivator has removed the spawner, which clears its Entity.
					spawner.Entity = entity;
					spawner.Activate();
				}
			}

			var effectSpawners = entity.GetComponents<EffectSpawner>(false).ToList();
			for (var i = 0; i < effectSpawners.Count; i++)
			{
				EffectSpawner spawner = effectSpawners[i];
				if (spawner.CheckActivator())
					spawner.Activate();
			}
		}
	}
}
