/*
 * Enables a Reaction when its target is valid and is either the player or seen by the player, then
 * removes the Reaction one second later if its owner is still valid. A Reaction whose target is
 * invalid or unseen stays disabled and is checked again.
 */
using System;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class ReactionSystem : RogueSystem
	{
		public ReactionSystem(IRogueGame game)
			: base(game, EcsMatcherType.All, typeof(Reaction))
		{
			
		}

		protected override void Process(IRogueEntity entity)
		{
			var reaction = entity.GetComponent<Reaction>();
			var targetEntity = reaction.TargetId.TryGetEntity();
			if (targetEntity.IsValid() && (Game.Player.Equals(targetEntity) || Game.Player.CanSee(targetEntity)))
			{
				reaction.IsEnabled = true;

				Nez.Core.schedule(1f, _ =>
				{
					if (entity.IsValid())
						entity.RemoveComponent(reaction);
				});
			}
		}
	}
}
