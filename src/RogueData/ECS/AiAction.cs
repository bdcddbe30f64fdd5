/*
 * Picks, scores and runs one AI action for an entity. GetAction builds a move or attack action
 * from the flags and calls SetPriority on it. Execute must come after SetPriority, because both
 * subclasses act on targets chosen there. The move action refreshes the entity's memory from what
 * it sees, ranks remembered entities by love, hate, fear and desire, then steps toward or away
 * from the best one. The attack action picks an adjacent damageable target by hate. Both roll
 * DidNotFail before acting.
 */
using EnumsNET;
using Microsoft.Xna.Framework;
using Nez;
using RogueData.Extensions;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;


namespace RogueData.ECS
{
    internal abstract class AiAction
    {
        protected readonly Actor _actor;
        protected readonly AI _ai;
        /// <summary>
        /// Stays 0 unless SetPriority assigns it.
        /// </summary>
        protected float _priority;
        protected IRogueEntity _entity;

        protected AiAction(IRogueEntity entity)
        {
            _entity = entity;
            _actor = entity.GetComponent<Actor>();
            _ai = entity.GetComponent<AI>();
        }

        internal float Priority => _priority;

        internal abstract void SetPriority();

        internal abstract void Execute();

        /// <summary>
        /// Move wins when both flags are set, so such an entity gets a move action here. Null comes
        /// back when neither flag is set.
        /// </summary>
        internal static AiAction GetAction(AiActions actions, IRogueEntity entity)
        {
            AiAction action = null;

            if (actions.HasAnyFlags(AiActions.Move))
            {
                action = new AiMoveAction(entity);
            }
            else if (actions.HasAnyFlags(AiActions.Attack))
            {
                action = new AiAttackAction(entity);
            }

            action?.SetPriority();

            return action;
        }
    }

    internal static class AiActionExtensions
    {
        /// <summary>
        /// Returns the highest Value among entries the target is related to, or 0 when none match;
        /// matching entries worth 0.3 and 0.8 give 0.8.
        /// </summary>
        internal static float GetAiTargetValue(this AiTarget[] aiTargets, IRogueEntity targetEntity)
        {
            var validTargets = aiTargets.Where(d => targetEntity.IsRelatedTo(d.Identifier)).Select(d => d.Value).ToList();
            if (!validTargets.Any())
            {
                return 0f;
            }

            return validTargets.Max();
        }
    }

    internal class AiAttackAction : AiAction
    {
        private IRogueEntity _attackTarget;
        private IReadOnlyList<IRogueEntity> _possibleTargets;

        internal AiAttackAction(IRogueEntity entity) : base(entity)
        {
        }

        internal override void Execute()
        {
            // Time is removed before the failure roll, so a failed attack still costs its time.
            // The target id is read without a check, so this relies on SetPriority having chosen a
            // target.
            _actor.RemoveTime(_entity.GetAttackCost());

            if (_entity.DidNotFail())
            {
                _entity.AddComponent(new Combat() { TargetId = _attackTarget.Id });
            }
        }

        /// <summary>
        /// The last attacker stays the target while it is still attackable; otherwise the stored
        /// attacker id is cleared. Failing that, the most hated neighbour is taken. Priority is the
        /// target's hate score, or 0 without a target or without the time the attack costs.
        /// </summary>
        internal override void SetPriority()
        {
            var actionTracker = _entity.GetOrCreateComponent<ActionTracker>();

            var attacker = actionTracker.AttackedByEntity();
            if (attacker.IsValid() && CanAttack(attacker))
            {
                _attackTarget = actionTracker.AttackedByEntityId.TryGetEntity();
            }
            else
            {
                // reset it
                actionTracker.AttackedByEntityId = Guid.Empty;
            }

            if (_attackTarget.IsNotValid() && GetPossibleTargets().Any())
            {
                _attackTarget = GetTargetEntity();
            }

            _priority = _attackTarget.IsValid() && _actor.CanAct(_entity.GetAttackCost()) ? GetHateScore(_attackTarget) : 0f;
        }

        private bool CanAttack(IRogueEntity targetEntity)
        {
            return GetPossibleTargets().Contains(targetEntity);
        }

        private IReadOnlyList<IRogueEntity> GetPossibleTargets()
        {
            // Built once per action and cached, so CanAttack and GetTargetEntity see the same
            // neighbours. Diagonal neighbours are kept only when diagonal movement is allowed.
            if (_possibleTargets == null)
            {
                _possibleTargets = _entity.GetSurroundingEntities(InteractionTypes.Damageable)
                                  .Where(e => _entity.Game.Settings.AllowDiagonalMovement || _entity.IsCardinalOffsetFrom(e))
                                  .ToList();
            }

            return _possibleTargets;
        }

        private IRogueEntity GetTargetEntity()
        {
            // An ascending sort followed by the last element yields the highest hate score.
            // OrderBy is stable, so a tie goes to whichever tied entity comes later in the
            // neighbour list.
            return GetPossibleTargets().Select(e => new { Entity = e, Score = GetHateScore(e) })
                                        .OrderBy(t => t.Score)
                                        .LastOrDefault()?.Entity;
        }

        private float GetHateScore(IRogueEntity targetEntity)
        {
            // This takes the first matching Hates entry, whereas GetAiTargetValue takes the
            // highest. With no match, the default AiTarget supplies a Value of 0.
            return _ai.Hates.FirstOrDefault(h => targetEntity.IsRelatedTo(h.Identifier)).Value;
        }
    }

    internal class AiMoveAction : AiAction
    {
        private AiActionData[] _actionDatas;
        private AiActionData _actionTarget;
        private Point _targetPosition;

        internal AiMoveAction(IRogueEntity entity) : base(entity)
        {
        }

        /// <summary>
        /// With no chosen target the entity moves at random. A feared target's remembered position
        /// is fled from, and any other target is approached.
        /// </summary>
        internal override void Execute()
        {
            if (_entity.DidNotFail())
            {
                if (_actionTarget == null)
                {
                    _entity.MoveRandom();
                }
                else
                {
                    if (_actionTarget.IsAfraidOf)
                    {
                        _entity.MoveAwayFrom(_targetPosition);
                    }
                    else
                    {
                        _entity.MoveTowards(_targetPosition);
                    }
                }
            }
        }

        internal override void SetPriority()
        {
            // Without enough time for a move, priority is 0 and memory is neither refreshed nor
            // decayed.
            if (_actor.CanAct(_entity.GetMoveCost()))
            {
                // update memory
                var visibleEntities = _entity.GetVisibleEntities(InteractionTypes.Damageable | InteractionTypes.Collectible);
                for (var i = 0; i < visibleEntities.Count; i++)
                {
                    var ve = visibleEntities[i];
                    _ai.Remember(ve);
                }

                // choose an action
                var memory = _ai.Memory.Keys.Select(id => id.TryGetEntity()).ToList();
                if (memory.Any())
                {
                    // Fear is scaled by the threat AaiSystem perceives. Entries with no score are
                    // dropped, and the rest are ordered by their highest score, nearer entities
                    // first on ties.
                    _actionDatas = memory.Select(e => {
                                             var fearScore = _ai.Fears.GetAiTargetValue(e) * AaiSystem.GetPerceivedThreat(_entity, e);
                                             return new AiActionData(e,
                                                                     _ai.Loves.GetAiTargetValue(e),
                                                                     _ai.Hates.GetAiTargetValue(e),
                                                                     fearScore,
                                                                     _ai.Desires.GetAiTargetValue(e));
                                         })
                                         .Where(pd => pd.HasScore)
                                         .OrderByDescending(pd => pd.HighScore)
                                         .ThenBy(pd => _entity.GetDistanceTo(pd.Entity))
                                         .ToArray();

                    _actionTarget = _actionDatas.FirstOrDefault();
                }

                if (_actionTarget?.Entity.IsValid() == true)
                {
                    // The goal is the remembered position, so the move heads to where the target
                    // was last recorded, which may differ from where it is now.
                    _targetPosition = _ai.Memory[_actionTarget.Entity.Id];
                    _priority = _actionTarget.HighScore;
                }

                // if no action was found
                if (_priority == 0f)
                {
                    _priority = .1f;
                }

                // Runs after the target position was read, so dropping the chosen entity's memory
                // here does not change this turn's move.
                _ai.Forget();
            }
            else
            {
                _entity.LogDebugMessage(_entity.Name + " can't act");
                _priority = 0;
            }
        }
    }
}
