/*
 * Extension methods on AiContext that act as the check and action steps of an AI turn. The Can*
 * checks store their findings on the context: AttackTarget or MoveDirection. Attack and Move then
 * spend actor time and queue a Combat or Movement component. This shared state forces an order:
 * CanFindAttackTarget must run before CanAttackTarget and Attack, and a method that sets
 * MoveDirection must run before Move. Target choice depends on the AI's Personality,
 * GetPreferredTarget ranks the candidates, and reactions are added only when the player can see
 * the entity.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MelriTec;
using Microsoft.Xna.Framework;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    internal static class AiContextEx
    {
        /// <summary>
        /// Picks an attack target according to personality and stores it in context.AttackTarget,
        /// even when none is found, so later steps see a null target.
        /// </summary>
        internal static bool CanFindAttackTarget(this AiContext context)
        {
            var tracker = context.Self.GetOrCreateComponent<ActionTracker>();
            // Clears the recorded attacker once it no longer resolves to a valid entity, so the
            // Vengeful and Protective checks below ignore it.
            if (!tracker.AttackedByEntity().IsValid())
            {
                tracker.AttackedByEntityId = Guid.Empty;
            }

            IRogueEntity existingTarget = null;
            IRogueEntity attackTarget = null;
            if (context.Ai.Personality == Personality.Berserk)
            {
                // Berserk considers every visible damageable entity except those related to this
                // entity by Love.
                attackTarget = context.Self.GetVisibleEntities(InteractionTypes.Damageable).Where(e => !e.IsRelatedTo(context.Self, Relationship.Love)).GetPreferredTarget(context);
            }
            else if (attackTarget.IsNotValid())
            {
                switch (context.Ai.Personality)
                {
                    // Timid and Curious choose no target here; Timid instead flees its attacker in
                    // CanMoveTowardAttackTarget.
                    case Personality.Timid:
                        break;

                    case Personality.Curious:
                        break;

                    case Personality.Guard:
                        var guard = context.Self.GetComponent<Guard>();
                        var guardedEntity = guard.TryGetTargetEntity();
                        if (guardedEntity.IsValid())
                        {
                            var player = context.Self.Game.Player;
                            // If the player is carrying the guarded entity, the player becomes the
                            // target; otherwise the guard picks among damageable entities within
                            // guard.Radius of the guarded entity, excluding itself.
                            if (player.IsInInventory(guardedEntity))
                            {
                                attackTarget = player;
                            }
                            else
                            {
                                attackTarget = guardedEntity.GetVisibleEntities(InteractionTypes.Damageable, guard.Radius).Where(e => e.NotEquals(context.Self)).GetPreferredTarget(context);
                            }
                        }

                        break;

                    case Personality.Vengeful:
                        // Vengeful only fights back against whoever last attacked it.
                        if (tracker.AttackedByEntity().IsValid())
                        {
                            attackTarget = tracker.AttackedByEntity();
                            TryAddReaction(context, ReactionType.Alert, attackTarget.Id);
                        }

                        break;

                    case Personality.Protective:
                        // Protective takes the first visible entity it Likes that has a recorded
                        // attacker, and targets that attacker; the null-conditional yields null
                        // when there is no such entity.
                        attackTarget = context.Self.GetVisibleEntities(InteractionTypes.Damageable).Where(e => context.Self.IsRelatedTo(e, Relationship.Like)).Select(e => e.GetOrCreateComponent<ActionTracker>()).FirstOrDefault(c => c.AttackedByEntityId != Guid.Empty)?.AttackedByEntity();
                        if (attackTarget != null)
                        {
                            TryAddReaction(context, ReactionType.Alert, attackTarget.Id);
                        }

                        break;

                    case Personality.Pack:
                        var visibleEntities = context.Self.GetVisibleEntities(InteractionTypes.Damageable);
                        var visibleLikedEntities = visibleEntities.Where(e => e.IsRelatedTo(context.Self, Relationship.Like));
                        // Pack attacks only while at least one visible entity Likes it; the target
                        // comes from the remaining entities that Like one of the hated
                        // identifiers.
                        if (visibleLikedEntities.Any())
                        {
                            attackTarget = visibleEntities.Except(visibleLikedEntities).Where(e => context.Ai.Hates.Any(t => e.IsRelatedTo(t.Identifier, Relationship.Like))).GetPreferredTarget(context);
                        }

                        break;

                    case Personality.Aggressive:
                    case Personality.Stealthy:
                        // Aggressive and Stealthy target any visible damageable entity that Likes
                        // one of the hated identifiers.
                        attackTarget = context.Self.GetVisibleEntities(InteractionTypes.Damageable).Where(e => context.Ai.Hates.Any(t => e.IsRelatedTo(t.Identifier, Relationship.Like))).GetPreferredTarget(context);
                        break;
                    default:
                        // Any personality not listed above throws.
                        throw new NotSupportedException();
                }
            }

            var canFindAttackTarget = attackTarget.IsValid();
            // The Angry reaction is skipped when the entity already has a Reaction component, such
            // as the Alert reactions added above.
            if (canFindAttackTarget && !context.Self.HasComponent<Reaction>(false) && existingTarget.NotEquals(attackTarget))
            {
                TryAddReaction(context, ReactionType.Angry, attackTarget.Id);
            }

            context.AttackTarget = attackTarget;
            return canFindAttackTarget;
        }

        internal static bool CanAttackTarget(this AiContext context)
        {
            // The target counts as attackable only if it is among the surrounding damageable
            // entities and either stays within 1.5 of this entity (or has no Movement) or is
            // slower. For example, an equally fast target moving to a spot 2 away is excluded.
            return context.Self.GetSurroundingEntities(InteractionTypes.Damageable).Where(e =>
            {
                var otherMovement = e.GetComponent<Movement>();
                var selfSpeed = context.Self.TotalSpeed();
                var otherSpeed = e.TotalSpeed();
                var staysInReach = otherMovement == null || otherMovement.TargetPosition.GetDistanceTo(context.Self.Position) <= 1.5;
                var isFaster = selfSpeed > otherSpeed;
                return staysInReach || isFaster;
            }).Where(e => context.Settings.AllowDiagonalMovement || context.Self.IsCardinalOffsetFrom(e)).Contains(context.AttackTarget);
        }

        internal static bool Attack(this AiContext context)
        {
            // Time is charged before the failure roll, so a failed attempt still costs time and
            // still reports success.
            context.Actor.RemoveTime(context.Self.GetAttackCost());
            if (Nez.Random.chance(context.Ai.ChanceToFail))
            {
                return true;
            }

            // Removing any earlier Combat first leaves at most one pending attack.
            context.Self.RemoveComponents<Combat>(false);
            context.Self.AddComponent(new Combat
            {
                TargetId = context.AttackTarget.Id
            });
            return true;
        }

        internal static bool CanMoveTowardAttackTarget(this AiContext context)
        {
            // Resetting first makes the return value reflect only this call.
            context.MoveDirection = RogueDirections.None;
            var attackTarget = context.Ai.Personality == Personality.Timid
                ? context.Self.GetOrCreateComponent<ActionTracker>().AttackedByEntity()
                : context.AttackTarget;
            if (!attackTarget.IsValid())
            {
                return false;
            }

            // A Timid entity ignores AttackTarget and reacts to its recorded attacker, moving only
            // when that attacker is closer than 5.
            if (context.Ai.Personality == Personality.Timid)
            {
                if (context.Self.GetDistanceTo(attackTarget) < 5)
                {
                    var surroundingPositions = context.Self.GetSurroundingWalkablePositions().ToList();
                    if (surroundingPositions.Any())
                    {
                        // The positions are sorted by ascending distance, so Last is the walkable
                        // neighbour farthest from the attacker; the other branch uses First to
                        // close in.
                        var moveTarget = surroundingPositions.OrderBy(p => p.GetDistanceTo(attackTarget.Position)).Last();
                        var vectorTowards = context.Self.Position.VectorTowards(moveTarget);
                        context.MoveDirection = vectorTowards.GetDirection();
                    }
                }
            }
            else
            {
                var surroundingPositions = context.Self.GetSurroundingWalkablePositions().ToList();
                if (surroundingPositions.Any())
                {
                    var moveTarget = surroundingPositions.OrderBy(p => p.GetDistanceTo(attackTarget.Position)).First();
                    var vectorTowards = context.Self.Position.VectorTowards(moveTarget);
                    context.MoveDirection = vectorTowards.GetDirection();
                }
            }

            return context.MoveDirection != RogueDirections.None;
        }

        internal static bool CanDoAlternateMove(this AiContext context)
        {
            context.MoveDirection = RogueDirections.None;
            // A Guard with no valid guarded entity adopts the first visible entity that Likes
            // guard.Identifier, without moving from this branch. Otherwise it steps toward its
            // guarded entity once it is at or beyond guard.Radius.
            if (context.Ai.Personality == Personality.Guard)
            {
                var guard = context.Self.GetComponent<Guard>();
                var guardedEntity = guard.TryGetTargetEntity();
                if (!guardedEntity.IsValid())
                {
                    var newGuardedEntity = context.Self.GetVisibleEntities(InteractionTypes.All).FirstOrDefault(e => e.IsRelatedTo(guard.Identifier, Relationship.Like));
                    if (newGuardedEntity.IsValid())
                    {
                        guard.TargetId = newGuardedEntity.Id;
                    }
                }
                else if (context.Self.GetDistanceTo(guardedEntity) >= guard.Radius)
                {
                    context.MoveDirection = context.Self.GetDirectionTowards(guardedEntity);
                }
            }

            if (context.MoveDirection == RogueDirections.None)
            {
                // In every other case, including a guard within its radius, the fallback is a
                // random direction.
                context.MoveDirection = context.Self.GetRandomMoveDirection();
            }

            return context.MoveDirection != RogueDirections.None;
        }

        internal static bool Move(this AiContext context)
        {
            // As in Attack, the move cost is paid even when the failure roll skips the move.
            context.Actor.RemoveTime(context.Self.GetMoveCost());
            if (Nez.Random.chance(context.Ai.ChanceToFail))
            {
                return true;
            }

            context.Self.RemoveComponents<Movement>(false);
            context.Self.AddComponent(new Movement {Direction = context.MoveDirection});
            return true;
        }

        internal static bool CanAffordToAttackTarget(this AiContext context)
        {
            return context.Actor.CanAct(context.Self.GetAttackCost());
        }

        internal static bool CanAffordToMove(this AiContext context)
        {
            return context.Actor.CanAct(context.Self.GetMoveCost());
        }

        internal static bool ResetTimePoolCheck(this AiContext context)
        {
            // Records the current time pool and always succeeds.
            context.LastTimePool = context.Actor.TimePool;
            return true;
        }

        private static IRogueEntity GetPreferredTarget(this IEnumerable<IRogueEntity> attackTargets, AiContext context)
        {
            // Keeps the player, entities this AI attacked, and entities whose attacker is invalid
            // or the player; so it skips entities already engaged by another non-player attacker.
            return attackTargets.Where(e =>
            {
                if (e.IsPlayer())
                {
                    return true;
                }

                var attackedById = e.GetOrCreateComponent<ActionTracker>().AttackedByEntityId;
                if (attackedById.Equals(context.Self.Id))
                {
                    return true;
                }

                var entity = attackedById.TryGetEntity();
                return entity.IsNotValid() || entity.IsPlayer();
            }).OrderByDescending(e => context.Ai.Hates.FirstOrDefault(h => e.IsRelatedTo(h.Identifier, Relationship.Like)).Value).ThenBy(e =>  e.GetDistanceTo(context.Self)).FirstOrDefault();
        }

        private static void TryAddReaction(AiContext context, ReactionType reactionType, Guid targetId)
        {
            // Reactions are added only when the player has line of sight to this entity.
            if (context.Self.Game.Player.HasLineOfSight(context.Self))
            {
                context.Self.AddComponent(new Reaction {Type = reactionType, TargetId = targetId});
            }
        }
    }
}
