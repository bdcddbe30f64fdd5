/*
 * Plain data for one entity: its identifier, name, taxonomy, grid position and the components
 * attached to it.
 */
using System;
using Microsoft.Xna.Framework;
using Newtonsoft.Json;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueCore.Data
{
    public class EntityData
    {
        public Guid Id { get; set; }
        public string Name { get; set; }
        public string Taxonomy { get; set; }
        public Point Position { get; set; }

        /// <summary>
        /// Newtonsoft.Json reads and writes this array through ComponentsConverter.
        /// </summary>
        [JsonConverter(typeof(ComponentsConverter))]
        public IRogueComponent[] Components { get; set; }
    }
}
