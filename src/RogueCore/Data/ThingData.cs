/*
 * Describes a thing template by name, taxonomy, render layer, background flag, image path and
 * components. ToString builds a readable label from the first Description component, if there is
 * one.
 */
using RogueData.ECS;
using System.Linq;
using MelriTec;
using Newtonsoft.Json;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueCore.Data
{
    public class ThingData
    {
        public string Name { get; set; }
        public string Taxonomy { get; set; }
        public RenderLayer RenderLayer { get; set; }
        public bool UseBackground { get; set; }
        public string ImagePath { get; set; }
        [JsonConverter(typeof(ComponentsConverter))]
        public IRogueComponent[] Components { get; set; }

        public override string ToString()
        {
            // Only the first Description component counts; any later ones are ignored.
            var desc = Components.OfType<Description>().FirstOrDefault();
            var displayName = desc?.DisplayName.IsNullOrEmpty() == false ? $"{desc.DisplayName} - " : "";
            // With no Description the label is the taxonomy, or an empty string when that is null.
            // Otherwise a display name of "Rat" and text "Small and fast" give "Rat - Small and
            // fast", and an empty display name gives just the text.
            return desc == null ? Taxonomy ?? "" : $"{displayName}{desc.DisplayText}";
        }
    }
}
