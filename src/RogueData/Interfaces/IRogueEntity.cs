using Microsoft.Xna.Framework;
using Nez;
using RogueData.Data;
using System;
using System.Collections.Generic;

namespace RogueData.Interfaces
{
    /// <summary>
    /// A game object with an Id, a name, a taxonomy, components and a tile position on its level.
    /// </summary>
    public interface IRogueEntity
    {
        Guid Id { get; }

        string Name { get; set; }

        string Taxonomy { get; set; }

        IReadOnlyList<IRogueComponent> Components { get; }

        /// <summary>
        /// The level this entity currently belongs to
        /// </summary>
        RogueLevel Level { get; set; }
        
        /// <summary>
        /// The main game object this entity belongs to
        /// </summary>
        IRogueGame Game { get; }

        /// <summary>
        /// True to have systems process logic on this entity
        /// </summary>
        bool IsEnabled { get; set; }

        /// <summary>
        /// This is the map position of the entity location on the game map tile grid
        /// </summary>
        Point Position { get; set; }

        Entity NezPlayer { get; set; }

        void AddComponent(IRogueComponent component);
        /// <summary>
        /// Returns null when the component is absent; RogueLevel and Debug check for that.
        /// </summary>
        T GetComponent<T>() where T : class, IRogueComponent;
        T GetOrCreateComponent<T>() where T : class, IRogueComponent, new();
        /// <summary>
        /// includeDerivedTypes also returns subclasses; RogueLevel uses it to collect every
        /// RogueRenderableComponent.
        /// </summary>
        IReadOnlyList<T> GetComponents<T>(bool includeDerivedTypes = false) where T : class, IRogueComponent;
        void RemoveComponent(IRogueComponent component);
        void RemoveComponent<T>() where T : class, IRogueComponent;
        void RemoveComponents<T>(bool includeInheritedTypes = false) where T : class, IRogueComponent;
        /// <summary>
        /// includeInheritedTypes also matches subclasses of T.
        /// </summary>
        bool HasComponent<T>(bool includeInheritedTypes = false) where T : class, IRogueComponent;
        void Remove();
        void Destroy();
    }
}
