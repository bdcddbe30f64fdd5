/*
 * Carries out one pending Movement per entity that can act. It runs a chain of checks against the
 * entities on the target tile, and any check can refuse the step. If the step is allowed, it moves
 * the entity, records the new position and trips walk-over activators. The checks run in a fixed
 * order: bump attack, quest, exit, blocking, then auto-pickup, and each runs only while canMove is
 * still true. ResolveMovement gets canMove by reference after the checks and before the move. The
 * Movement component is removed on every path, so each request is handled once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelriTec;
using RogueCore.Events;
using RogueCore.Services;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class MovementSystem : RogueActorSystem
	{
		private readonly SoundManager _soundManager;

		public MovementSystem(IRogueGame game)
			: base(game, EcsMatcherType.All, typeof(Movement))
		{
			_soundManager = Nez.Core.services.GetService<SoundManager>();
		}

		protected override void Process(IRogueEntity entity)
		{
			// An entity that cannot act loses its queued move instead of keeping it for a later
			// turn.
			if (!entity.IsAbleToAct())
			{
				entity.RemoveComponent<Movement>();
				return;
			}

			var movement = entity.GetComponent<Movement>();
			var targetEntities = movement.TargetPosition.GetEntities(InteractionTypes.All);
			var canMove = true;
			if (targetEntities.Any())
			{
				if (canMove)
					// Can't walk through an entity you can damage...you must bump attack
					canMove = CheckForBumpAttack(entity, targetEntities);
				if (canMove)
					canMove = !entity.IsPlayer() || CheckForQuest(targetEntities);
				if (canMove)
					canMove = CheckForExit(entity, targetEntities);
				if (canMove)
					// Can't walk through blocking entities...
					canMove = !entity.CanInteractWithAny(targetEntities, InteractionTypes.Blocking);
				if (canMove)
					if (entity.GetComponent<Inventory>()?.AutoPickup ?? false)
						foreach (var targetEntity in targetEntities.Where(e => e.GetComponent<Collectible>() != null && entity.CanInteractWith(e, InteractionTypes.Collectible)).ToList()) // Collect any entities moved over
							if (entity.CanCollect(targetEntity))
								entity.GetComponent<Inventory>()?.AddFoundItem(targetEntity);
							else
								entity.LogMessage(entity.DisplayName() + " ignores " + targetEntity.DisplayName().ToLowerInvariant());
			}
			// This runs even when the checks have already refused the move, so an override can set
			// canMove either way.
			ResolveMovement(entity, movement, targetEntities, ref canMove);

			if (canMove)
			{
				if (entity.IsPlayer())
					_soundManager.PlaySound(@".\content\sounds\misc\step.wav");

				var sprite = entity.GetComponent<RogueSpriteComponent>();
				// The sprite faces left when the target is west of the entity; a purely vertical
				// move passes false.
				sprite?.FlipX(movement.TargetPosition.X < entity.Position.X);

				entity.Position = movement.TargetPosition;

				entity.GetOrCreateComponent<ActionTracker>().AddPosition(entity.Position);

				// Now that we've moved, see if we stepped on/into any activators that now need to be activated
				var activators = entity.Position.GetEntities(InteractionTypes.All)
					.SelectMany(e => e.GetComponents<Activator>(true))
					.Where(a => a.ActivationType == ActivationType.WalkOver)
					.Where(a => !a.IsActivated)
					.Where(a => entity.IsRelatedTo(a.ActivatedByIdentifier));

				// Each activator fires once: it must not already be activated, must be a walk-over
				// type, and its ActivatedByIdentifier must relate to the mover.
				foreach (var activator in activators)
				{
					activator.IsActivated = true;
					activator.ActivatedByEntityId = entity.Id;
				}
			}

			entity.RemoveComponent<Movement>();
		}

		protected virtual void ResolveMovement(IRogueEntity entity, Movement movement,
			IEnumerable<IRogueEntity> targetEntities, ref bool canMove)
		{
		}

		/// <summary>
		/// Returns true when nothing on the tile is damageable by the entity. For the player, a
		/// Combat component is queued for each damageable target. A non-player is simply blocked
		/// and attacks nothing.
		/// </summary>
		private bool CheckForBumpAttack(IRogueEntity entity, IEnumerable<IRogueEntity> targetEntities)
		{
			var damageableTargets = entity.GetEntitiesCanInteractWith(targetEntities, InteractionTypes.Damageable);
			var isEmpty = !damageableTargets.Any();
			if (!isEmpty)
				if (entity.IsPlayer())
					foreach (var target in damageableTargets)
					{
						entity.AddComponent(new Combat { TargetId = target.Id });
						entity.LogDebugMessage(string.Format("{0} bumps {1} at {2}", entity.Name, target.Name,
							target.Position));
					}
			return isEmpty;
		}

		/// <summary>
		/// Returns false when any target carries a Quest, and sets ShowMessage on all of them so
		/// that QuestSystem opens the window.
		/// </summary>
		private bool CheckForQuest(IEnumerable<IRogueEntity> targetEntities)
		{
			var quests = targetEntities.Select(e => e.GetComponent<Quest>()).WhereNotNull();
			var canMove = !quests.Any();
			if (!canMove)
				foreach (var quest in quests)
					quest.ShowMessage = true;
			return canMove;
		}

		/// <summary>
		/// Only the first LevelExit found is considered, and it changes the level only when it
		/// triggers automatically and the player can pass through it. The method always returns
		/// true.
		/// </summary>
		private bool CheckForExit(IRogueEntity entity, IEnumerable<IRogueEntity> targetEntities)
		{
			if (!entity.IsPlayer())
				return true;

			var exit = targetEntities.Select(e => e.GetComponent<LevelExit>()).WhereNotNull().FirstOrDefault();
			if (exit != null && exit.IsAutomaticallyTriggered && entity.CanInteractWith(exit.Entity, InteractionTypes.PassThrough))
				Game.UpdateLevel(exit);
			return true;
		}
	}
}
