using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using RogueData.Extensions;

namespace RogueData.ECS
{
    /// <summary>
    /// Tints its entity while it lasts; its activator fires on the last turn, when it wears off.
    /// </summary>
    public class StatusEffect : Activator
    {
        public StatusEffect()
        {
            TriggerType = TriggerType.LastTurn;
        }

        [JsonConverter(typeof(ColorKeyConverter))]
        public Color EffectColor { get; set; }
        public string DisplayText { get; set; }
    }
}
