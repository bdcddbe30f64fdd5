/*
 * Small game-wide helpers: one reads the gameplay area, and one gives time units to every Actor in
 * the current level.
 */
using RogueData.ECS;
using RogueData.Interfaces;
using MelriTec;
using Nez;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.Extensions
{
    public static class SceneExtensions
    {
        public static RectangleF GetGameplayArea(this IRogueGame game)
        {
            return game.GameplayArea;
        }

        public static void SetTimeUnits(this IRogueGame game, int timeUnits)
        {
            // Entities with no Actor are dropped by WhereNotNull, and the list is built in full
            // before any actor is updated.
            IReadOnlyCollection<Actor> actors = game.CurrentLevel.GetEntities().Select(e => e.GetComponent<Actor>()).WhereNotNull().ToList();

            foreach (Actor actor in actors)
            {
                actor.AddTime(timeUnits);
            }
        }
    }
}
