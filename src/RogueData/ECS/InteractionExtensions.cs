/*
 * Decides whether one entity may interact with another, or matches a given set of interaction
 * flags. An entity never interacts with itself. Passing InteractionTypes.All always succeeds.
 * Otherwise only the target's exact Interaction components are considered, because derived types
 * are excluded. A target with one Interaction must overlap the requested flags, and the source
 * must be related to that Interaction's identifier. A target with several Interactions uses the
 * one whose identifier scores highest against the source's name and taxonomy, and only its flags
 * are checked. A target with none cannot be interacted with.
 */
using EnumsNET;
using MelriTec;
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
	public static class InteractionExtensions
	{
		public static bool CanInteractWithAny(this IRogueEntity source,
			IEnumerable<IRogueEntity> targets,
			InteractionTypes types)
		{
			return targets.Any(e => source.CanInteractWith(e, types));
		}

		public static IReadOnlyCollection<IRogueEntity> GetEntitiesCanInteractWith(this IRogueEntity source,
			IEnumerable<IRogueEntity> targets,
			InteractionTypes types)
		{
			return targets.Where(e => source.CanInteractWith(e, types)).ToList();
		}

		public static bool CanInteractWith(this IRogueEntity source,
			IRogueEntity target,
			InteractionTypes types)
		{
			if (source.Equals(target))
				return false;

			if (types.HasAllFlags(InteractionTypes.All))
				return true;

			var canInteract = false;
			var targetInteractions = target.GetComponents<Interaction>(includeDerivedTypes: false);

			if (targetInteractions.IsEmpty())
			{
				// All already returned true above, so this always yields false: a target with no
				// Interaction components is never interactable.
				canInteract = types.HasAllFlags(InteractionTypes.All);
			}
			else if (targetInteractions.Count == 1)
			{
				var interaction = targetInteractions.First();

				canInteract = interaction.IsTypeOf(types) &&
					source.IsRelatedTo(interaction.Identifier);
			}
			else
			{
				// With interactions scoring 3 and 1 against the source, the score-3 one decides.
				// OrderByDescending is stable, so on a tie the component listed first wins.
				var scores = targetInteractions
					.Select(i => new
					{
						Score = i.Identifier.GetIdentifierScore(
							source.Name,
							source.Taxonomy),
						Interaction = i
					})
					.OrderByDescending(obj => obj.Score)
					.ToList();

				if (scores.Any())
				{
					var interaction = scores.First().Interaction;

					canInteract = interaction.IsTypeOf(types);
				}
			}

			return canInteract;
		}

		public static bool IsInteractionTypeOf(
			this IRogueEntity entity,
			InteractionTypes types)
		{
			if (types.HasAllFlags(InteractionTypes.All))
				return true;

			return entity.GetComponents<Interaction>(includeDerivedTypes: false)
				.Any(i => i.IsTypeOf(types));
		}

		private static bool IsTypeOf(this Interaction interaction, InteractionTypes types)
		{
			// The flags only need to overlap. An interaction typed PassThrough | Damageable
			// matches a request for Damageable.
			return types.HasAllFlags(InteractionTypes.All) || interaction.Type.HasAnyFlags(types);
		}
	}
}
