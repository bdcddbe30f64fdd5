/*
 * Drives the player's aiming cursor while a Targeting component is present. On the first update it
 * builds an ordered list of visible targets and picks one. After that, each update turns direction
 * flags or a next-target request into a step or a jump, and shows an info window for whatever is
 * under the cursor. The system keeps state between updates: _isTargeting, the linked list of
 * visible entities and the node of the current target. When CancelTargeting is set, a ranged
 * attack is attempted first, then the component is removed and the state is reset.
 */
using System.Collections.Generic;
using System.Linq;
using EnumsNET;
using MelriTec;
using Microsoft.Xna.Framework;
using RogueCore;
using RogueCore.Services;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
	public class PlayerTargetingSystem : RogueUpdateSystem
	{
		/// <summary>
		/// The cursor uses this colour only when the aimed entity is damageable and a ranged weapon
		/// is equipped.
		/// </summary>
		private readonly Color _attackColor = Color.OrangeRed;
		private readonly Color _defaultColor;
		private readonly Inputs _inputs;
		/// <summary>
		/// This is null when nothing is aimed, or when the aimed entity is not in _visibleEntities,
		/// because Find then returns null.
		/// </summary>
		private LinkedListNode<IRogueEntity> _currentTarget;
		/// <summary>
		/// Set on the first update of a targeting session and cleared by CancelTargeting, so
		/// InitializeTargeting runs once per session.
		/// </summary>
		private bool _isTargeting;
		/// <summary>
		/// Visible targets in nearest-neighbour order; TargetNextEntity walks through them.
		/// </summary>
		private readonly LinkedList<IRogueEntity> _visibleEntities = new LinkedList<IRogueEntity>();

		public PlayerTargetingSystem(IRogueGame game)
			: base(game, EcsMatcherType.All, typeof(Targeting), typeof(Player))
		{
			_inputs = Nez.Core.services.GetService<Inputs>();
			_defaultColor = Game.Settings.ForegroundColor;
		}

		/// <summary>
		/// A second RangeAction press fires and ends targeting. Otherwise the cursor is set up on
		/// the first update and then follows the requested steps.
		/// </summary>
		protected override void Process(IRogueEntity entity)
		{
			var targeting = entity.GetComponent<Targeting>();
			if (targeting.CancelTargeting)
			{
				// The attack runs before the component is removed, because it reads the aimed
				// entity from the Targeting.
				ProcessRangedAttack(entity, targeting);
				CancelTargeting(targeting);
				return;
			}

			if (!_isTargeting)
			{
				_isTargeting = true;
				InitializeTargeting(targeting);
			}

			var step = CheckForNewAimOffset(entity, targeting);
			if (step != Point.Zero)
			{
				targeting.AimOffset += step;
				// Only the first damageable or collectible entity on the tile becomes the target,
				// but the info window lists every entity there.
				var target = (entity.Position + targeting.AimOffset).GetEntities(InteractionTypes.Damageable | InteractionTypes.Collectible).FirstOrDefault();
				if (target != null)
				{
					SetTarget(target, targeting, entity.EquippedRangedWeapons().Any());
				}
				else
				{
					// Nothing to describe on this tile.
					targeting.Color = _defaultColor;
					Game.HideInfoWindow();
				}
			}

			// This hook runs on every update, whether or not the cursor moved.
			ResolveTargeting(entity, targeting);
		}

		public void CancelTargeting(Targeting targeting)
		{
			// Clearing _isTargeting makes the next Targeting component start a fresh session
			// through InitializeTargeting.
			targeting.Entity.RemoveComponent(targeting);
			_isTargeting = false;
			Game.HideInfoWindow();
		}

		/// <summary>
		/// Builds the target order greedily, merging entities that share a tile into the first of
		/// each group. The order starts at the entity nearest the player, and each next entry is
		/// the remaining entity nearest the previous one. Example: with the player at (0,0) and
		/// entities at (1,0), (5,0) and (2,0), the order is (1,0), (2,0), (5,0).
		/// </summary>
		private void InitializeTargeting(Targeting targeting)
		{
			var visibleEntities = targeting.Entity.GetVisibleEntities(InteractionTypes.Damageable | InteractionTypes.Collectible, targeting.Entity.Awareness()).Where(e => e.IsWithinGameArea())
				.GroupBy(e => e.Position)
				.Select(g => g.First())
				.OrderBy(e => e.GetDistanceTo(targeting.Entity))
				.ToList();

			_visibleEntities.Clear();
			if (visibleEntities.IsEmpty())
			{
				// With nothing visible, the cursor sits on the player. _currentTarget is then
				// cleared so that no stale node survives.
				SetTarget(targeting.Entity, targeting, false);
				_currentTarget = null;
				return;
			}

			var entities = new List<IRogueEntity>();
			var closestEntity = visibleEntities.First();
			while (visibleEntities.Any())
			{
				entities.Add(closestEntity);
				visibleEntities.Remove(closestEntity);
				if (visibleEntities.Any())
					closestEntity = visibleEntities.OrderBy(e => e.GetDistanceTo(closestEntity)).First();
			}

			for (var i = 0; i < entities.Count; i++)
				_visibleEntities.AddLast(entities[i]);

			var hasRangedWeapon = targeting.Entity.EquippedRangedWeapons().Any();
			IRogueEntity entity = null;
			// A node from an earlier session still holds its entity after the list is cleared. If
			// that entity is valid and visible again, it is aimed at again.
			if (_currentTarget != null)
			{
				entity = _currentTarget.Value.IsValid() ? _currentTarget.Value : null;
			}

			if ((entity == null) || !_visibleEntities.Contains(entity))
			{
				// With a ranged weapon, the first damageable entry in list order is preferred.
				// Otherwise, or if none is damageable, the first entry is used.
				if (hasRangedWeapon)
					entity = _visibleEntities.FirstOrDefault(e => targeting.Entity.CanInteractWith(e, InteractionTypes.Damageable));
				if (entity == null)
					entity = _visibleEntities.First();
			}

			SetTarget(entity, targeting, hasRangedWeapon);
		}

		private void SetTarget(IRogueEntity target, Targeting targeting, bool hasRangedWeapon)
		{
			_currentTarget = _visibleEntities.Find(target);
			// The cursor is stored as an offset from the player, not as an absolute tile, so it
			// moves along when the player moves.
			targeting.AimOffset = target.Position - targeting.Entity.Position;
			targeting.Color = target.IsInteractionTypeOf(InteractionTypes.Damageable) && hasRangedWeapon ? _attackColor : _defaultColor;

			ShowInformationWindow(target.Position, targeting.Entity);
		}

		/// <summary>
		/// Writes one block per damageable or collectible entity on the tile. Each block has the
		/// name, a stun tag if stunned, then either character stats or the attribute modifiers
		/// described from the viewer's side. Collectibles add quantity and total value: quantity 3
		/// at value 10 shows "Quantity: 3" and "Value: 30". A blank line separates the blocks when
		/// the tile holds more than one entity.
		/// </summary>
		private void ShowInformationWindow(Point targetPosition, IRogueEntity sourceEntity)
		{
			var entities = targetPosition.GetEntities(InteractionTypes.Damageable | InteractionTypes.Collectible);
			var messages = new List<string>();
			foreach (var entity in entities)
			{
				var entityInfo = entity.DisplayName() + (entity.IsStunned() ? "<Stunned>" : "");
				messages.Add(entityInfo);
				if (entity.GetComponent<Attributes>() != null && entity.IsRelatedTo(EntityType.Character))
				{
					messages.Add(string.Format("Attack: {0}", entity.TotalAttack()));
					messages.Add(string.Format("Defense: {0}", entity.TotalDefense()));
					messages.Add(string.Format("Health: {0}", entity.TotalHealth()));
					messages.Add(string.Format("Speed: {0}", entity.TotalSpeed()));
				}
				else if (entity.GetComponents<AttributeModifier>(false).Any())
				{
					var modifications = sourceEntity.GetAttributeDescriptions(entity);
					messages.AddRange(modifications);
				}
				var collectible = entity.GetComponent<Collectible>();
				if (collectible != null)
				{
					if (collectible.Quantity > 1)
						messages.Add(string.Format("Quantity: {0}", collectible.Quantity));
					if (collectible.Value > 0 && collectible.Quantity > 0)
						messages.Add(string.Format("Value: {0}", collectible.Value*collectible.Quantity));
				}
				if (entities.Count > 1)
					messages.Add(" ");
			}
			var halfTileSize = Game.Settings.TileSize/2f;
			// Places the window below and right of the first entity: with TileSize 32, halfTileSize is 16
			// and the offset is (4, 16).
			var screenPosition = entities.First().GetScreenPosition().ToVector2() + new Vector2(halfTileSize/4f, halfTileSize);

			Game.ShowInfoWindow(messages, screenPosition, WindowLifetime.UntilClosed);
		}

		/// <summary>
		/// East wins over West and North wins over South when both flags are set. A next-target
		/// request replaces any direction step with the offset that lands exactly on the next
		/// entity, and NextOrFirst wraps back to the start. Each axis that would leave the map is
		/// zeroed, so at an edge the cursor slides along it.
		/// </summary>
		private Point CheckForNewAimOffset(IRogueEntity entity, Targeting targeting)
		{
			var dx = 0;
			var dy = 0;
			if (targeting.MoveTarget.HasAnyFlags(RogueDirections.East))
				dx = 1;
			else if (targeting.MoveTarget.HasAnyFlags(RogueDirections.West))
				dx = -1;
			if (targeting.MoveTarget.HasAnyFlags(RogueDirections.North))
				dy = -1;
			else if (targeting.MoveTarget.HasAnyFlags(RogueDirections.South))
			{
				targeting.MoveTarget.RemoveFlags(RogueDirections.South);
				dy = 1;
			}

			if (targeting.TargetNextEntity && _visibleEntities.Any())
			{
				// The cycle request is consumed here, even when the aim is already on the next
				// target.
				targeting.TargetNextEntity = false;
				LinkedListNode<IRogueEntity> nextTarget = null;
				// A node whose List is null belongs to a list that was cleared in an earlier
				// session, so cycling restarts from the first entry.
				if ((_currentTarget != null) && (_currentTarget.List != null))
				{
					nextTarget = _currentTarget.NextOrFirst();
				}
				else
				{
					nextTarget = _visibleEntities.First;
				}
				// Example: player at (10,10), aim offset (2,0), next target at (13,11); the step
				// is (1,1).
				var aim = nextTarget.Value.Position - entity.Position - targeting.AimOffset;
				dx = aim.X;
				dy = aim.Y;
			}

			// A pending direction is consumed once a step is produced.
			if ((dx != 0) || (dy != 0))
			{
				targeting.MoveTarget = RogueDirections.None;
				targeting.TargetNextEntity = false;
			}

			var gridX = entity.Position.X + targeting.AimOffset.X + dx;
			if ((gridX < 0) || (gridX >= Game.CurrentLevel.Map.Width))
				dx = 0;

			var gridY = entity.Position.Y + targeting.AimOffset.Y + dy;
			if ((gridY < 0) || (gridY >= Game.CurrentLevel.Map.Height))
				dy = 0;

			return new Point(dx, dy);
		}

		/// <summary>
		/// Needs an inventory with equipped ammo. A Combat component is queued only for a
		/// damageable target that is not the player. With no target, the shot still spends ammo and
		/// takes a turn; aiming at the player does nothing. The turn is charged BaseAttackCost and
		/// counted as one player action.
		/// </summary>
		private void ProcessRangedAttack(IRogueEntity entity, Targeting targeting)
		{
			var inventory = entity.GetComponent<Inventory>();
			var ammo = inventory?.GetEquippedItemsByType(EntityType.Ammo) ?? Enumerable.Empty<IRogueEntity>();
			if ((inventory != null) && ammo.Any())
			{
				var expectedTarget = targeting.TryGetTargetedEntity(InteractionTypes.Damageable);
				if ((expectedTarget != null) && !expectedTarget.IsPlayer())
					entity.AddComponent(new Combat
					{
						TargetId = expectedTarget.Id
					});

				if ((expectedTarget == null) || !expectedTarget.IsPlayer())
				{
					var item = ammo.First();
					var collectible = item.GetComponent<Collectible>();
					if (collectible != null)
					{
						// Ammo without a Collectible component is not used up, but the attack
						// still costs the turn.
						collectible.Quantity--;
						if (collectible.Quantity == 0)
							inventory.RemoveItem(item);
					}

					Game.SetTimeUnits(Game.Settings.BaseAttackCost);
					Game.IsNewTurn = true;

					// Have to handle this here until multiple actions
					Game.Player.GetComponent<Player>().NumActions += 1;
				}
			}
		}

		/// <summary>
		/// Hook for subclasses, run at the end of every targeting update.
		/// </summary>
		protected virtual void ResolveTargeting(IRogueEntity entity, Targeting targeting)
		{
		}
	}
}
