/*
 * Lists the entities the effect's entity can see within the explosion radius, of any interaction
 * type, keeping only those that have a Damageable interaction.
 */
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
	public static class ExplosionEffectExtensions
	{
		public static IReadOnlyList<IRogueEntity> GetEntitiesInRadius(this ExplosionEffect effect)
		{
			return effect.Entity.GetVisibleEntities(InteractionTypes.All, effect.Radius)
				.Where(e => e.IsInteractionTypeOf(InteractionTypes.Damageable))
				.ToList();
		}
	}
}
