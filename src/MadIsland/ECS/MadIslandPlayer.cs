/*
 * Component recording the name of the last enemy that was disposed.
 */
using RogueData.ECS;

namespace MadIsland.ECS
{
    public class MadIslandPlayer : RogueComponent
    {
        public string LastKilledEnemy { get; set; }
    }
}
