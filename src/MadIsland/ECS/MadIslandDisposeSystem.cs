/*
 * A cleanup system that processes entities matched by the Dispose component. When a processed
 * entity is an enemy, its name is stored on the player, where earth attacks later read it to
 * choose which ally to spawn.
 */
using MadIsland.ViewModels;
using Microsoft.Xna.Framework;
using RogueData.ECS;
using RogueData.Extensions;
using RogueData.Interfaces;
using System.Linq;

namespace MadIsland.ECS
{
    public class MadIslandDisposeSystem : RogueCleanupSystem
    {
        public MadIslandDisposeSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof(Dispose))
        {

        }

        protected override void Process(IRogueEntity entity)
        {
            if (entity.IsRelatedTo("character.mob.enemy"))
            {
                Game.Player.GetComponent<MadIslandPlayer>().LastKilledEnemy = entity.Name;
            }
        }
    }
}
