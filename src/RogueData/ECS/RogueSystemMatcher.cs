/*
 * Decides whether an entity or a system fits a set of component types, requiring either All listed
 * types or Any of them. RogueEcsManager keys its entity sets by these matchers.
 */
using System;
using System.Linq;
using RogueData.Interfaces;

// ReSharper disable once CheckNamespace
namespace RogueData.ECS
{
    class RogueSystemMatcher
    {
        private readonly EcsMatcherType _type;
        private readonly Type[] _matchingTypes;

        internal RogueSystemMatcher(EcsMatcherType type, params Type[] matchingTypes)
        {
            _type = type;
            _matchingTypes = matchingTypes;
            Name = $"{string.Join(",", matchingTypes.Select(t => t.Name))} ({type})";
        }

        internal string Name { get; }
        
        /// <summary>
        /// Compares exact runtime types, so subclasses do not count. For an All matcher on Display
        /// and Player, an entity holding Display, Player and Actor intersects to two types and
        /// matches.
        /// </summary>
        internal bool IsMatch(IRogueEntity entity)
        {
            var entityComponentTypes = entity.Components.Select(c => c.GetType()).Distinct().Intersect(_matchingTypes);
            return _type == EcsMatcherType.All
                ? entityComponentTypes.Count() == _matchingTypes.Length
                : entityComponentTypes.Any();
        }

        /// <summary>
        /// For All, the system's types must equal the matcher's types in the same order. For Any,
        /// one shared type is enough.
        /// </summary>
        internal bool IsMatch(IRogueSystem system)
        {
            return _type == EcsMatcherType.All 
            ? system.ComponentTypes.SequenceEqual(_matchingTypes) 
            : system.ComponentTypes.Intersect(_matchingTypes).Any();
        }

        internal bool HasComponentType(Type componentType)
        {
            return _matchingTypes.Contains(componentType);
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
