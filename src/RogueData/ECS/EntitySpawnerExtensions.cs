/*
 * Activates a spawner by choosing a position and then, if the trigger chance passes, creating one
 * random entity there from the spawner's Identifier and Level. The position is the spawner's own
 * tile. When LocationType is Scatter, a random neighbouring tile that is inside the map and
 * passable is used instead, if one exists. The returned list holds zero or one entity.
 */
using MelriTec;
using Microsoft.Xna.Framework;
using Nez;
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
	public static class EntitySpawnerExtensions
	{
		public static IEnumerable<IRogueEntity> Activate(this EntitySpawner spawner)
		{
			var spawned = new List<IRogueEntity>();
			var spawnerEntity = spawner.Entity;
			var game = Core.services.GetService<IRogueMain>();
			var spawnPoint = spawnerEntity.Position;

			if (spawner.LocationType == RogueCore.SpawnLocationType.Scatter)
			{
				var freePoints = new List<Point>();

				for (var dx = -1; dx <= 1; ++dx)
				{
					for (var dy = -1; dy <= 1; ++dy)
					{
						if (dx != 0 || dy != 0)
						{
							var direction = new Point(dx, dy);
							var point = spawnerEntity.Position + direction;

							// All is true for a tile with no entities, so empty tiles count as
							// free. The centre tile was already skipped above.
							if (!point.IsOutsideMap() && point.GetEntities().All(e => e.IsInteractionTypeOf(InteractionTypes.PassThrough)))
							{
								freePoints.Add(point);
							}
						}
					}
				}

				if (freePoints.Any())
				{
					spawnPoint = freePoints.RandomElement(Random.random);
				}
			}

			// A TriggerChance of 0 means the spawn always happens, not never.
			if (spawner.TriggerChance == 0 || Random.chance(spawner.TriggerChance))
			{
				spawned.Add(game.Game.AddRandomEntityFromThings(spawner.Identifier, spawner.Level, position: spawnPoint));
			}

			return spawned;
		}
	}
}
