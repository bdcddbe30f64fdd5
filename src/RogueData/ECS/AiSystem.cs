/*
 * Runs one AI turn for each valid, living entity that has Actor and AI components and time left in
 * its pool. It tries to attack first and falls back to moving.
 */
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class AiSystem : RogueActorSystem
    {
        public AiSystem(IRogueGame game)
            : base(game, EcsMatcherType.All, typeof(Actor), typeof(AI))
        {
        }

        protected override void Process(IRogueEntity entity)
        {
            if (entity.IsNotValid())
            {
                return;
            }

            // The context is rebuilt every call, so AttackTarget and MoveDirection never carry
            // over between turns.
            var context = new AiContext
            {
                Actor = entity.GetComponent<Actor>(),
                Stats = entity.GetComponent<Attributes>(),
                Self = entity,
                Settings = entity.Game.Settings,
                Ai = entity.GetComponent<AI>(),
                PathFinder = this.Game.CurrentLevel.Pathfinder
            };

            if (context.Actor.TimePool <= 0 || !context.Self.IsAlive())
            {
                return;
            }

            // The && short-circuit matters: if an attack is unaffordable, no target is searched
            // and no reaction is added. CanAttackTarget relies on the AttackTarget set just before
            // it.
            if (context.CanAffordToAttackTarget()
                && context.CanFindAttackTarget()
                && context.CanAttackTarget())
            {
                context.Attack();
                return;
            }

            if (context.CanAffordToMove()
                && (context.CanMoveTowardAttackTarget() || context.CanDoAlternateMove()))
            {
                context.Move();
            }
        }
    }
}
