/*
 * Activator that hands a configured effect component, read from JSON through ComponentConverter,
 * to the entity that activated it.
 */
using Newtonsoft.Json;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class EffectSpawner : Activator
    {
        [JsonConverter(typeof(ComponentConverter))]
        public IRogueComponent Effect { get; set; }
    }

    public static class EffectSpawnerExtensions
    {
        /// <summary>
        /// Does nothing if ActivatedByEntityId resolves to no entity. When the spawner's own entity
        /// is collectible, it logs the activator's name, the pick-up description and the item's
        /// text.
        /// </summary>
        public static void Activate(this EffectSpawner spawner)
        {
            var entity = spawner.ActivatedByEntityId.TryGetEntity();
            if (entity != null)
            {
                entity.AddComponent(spawner.Effect);

                var collectible = spawner.Entity.GetComponent<Collectible>();
                if (collectible != null)
                {
                    entity.LogMessage($"{entity.DisplayName()} {collectible.PickUpDescription} {spawner.Entity.DisplayText()}");
                }
            }
        }
    }
}
