/*
 * Base component that starts enabled and holds its owning entity and a property-name list, both
 * skipped by JSON. Its empty Initialize hook is called by RogueEcsManager.AddComponent once Entity
 * is set.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public abstract class RogueComponent : IRogueComponent
    {
        protected RogueComponent()
        {
            IsEnabled = true;
        }

        public bool IsEnabled { get; set; }
        [JsonIgnore]
        public IRogueEntity Entity { get; set; }
        [JsonIgnore]
        public IReadOnlyCollection<String> DefinedProperties { get; set; }

        public virtual void Initialize()
        {
        }

        public override String ToString()
        {
            return GetType().Name;
        }
    }
}
