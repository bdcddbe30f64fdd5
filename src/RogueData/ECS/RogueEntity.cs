/*
 * Represents a game entity with an identity, a name, a grid position and an optional link to a Nez
 * scene entity, while its components are held by the game's ECS manager and not by the object
 * itself. Every component query goes through the manager, and adding or removing components,
 * removing the entity and destroying it are all forwarded to the manager with this entity as the
 * key. Setting Position notifies the current level and moves the linked Nez entity's transform.
 * Equality and hashing depend only on the Guid, so separate instances that share an id compare
 * equal.
 */
using Microsoft.Xna.Framework;
using RogueData.Data;
using RogueData.Extensions;
using RogueData.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;

namespace RogueData.ECS
{
    public sealed class RogueEntity : IRogueEntity, IEquatable<RogueEntity>
    {
        private readonly IRogueGame _game;
        private readonly Guid _id;
        private Point _position;
        private bool _isEnabled;

        public RogueEntity(IRogueGame game, Guid id = default(Guid))
        {
            // A default (all-empty) Guid means no id was supplied, so a fresh one is generated.
            _id = (id == default(Guid)) ? Guid.NewGuid() : id;
            _game = game;
            _isEnabled = true;
        }

        /// <summary>
        /// Casts to the interface so that the explicitly implemented members can be called from
        /// inside the class.
        /// </summary>
        private IRogueEntity I => this;

        Guid IRogueEntity.Id => _id;
        
        public string Name { get; set; }

        public string Taxonomy { get; set; }

        /// <summary>
        /// Nothing is cached here, so each read asks the manager for the current list.
        /// </summary>
        IReadOnlyList<IRogueComponent> IRogueEntity.Components => _game.EcsManager.GetComponentsForEntity(this);

        RogueLevel IRogueEntity.Level { get; set; }
        IRogueGame IRogueEntity.Game => _game;

        Nez.Entity IRogueEntity.NezPlayer { get; set; }

        bool IRogueEntity.IsEnabled
        {
            get => _isEnabled;
            set => _isEnabled = value;
        }

       public Point Position
       {
            get => _position;
            set
            {
                // The old position is kept so the level can be told where the entity came from;
                // the new value is stored before MoveEntity runs, so the level sees the updated
                // Position.
                var original = _position;
                _position = value;
                if (I.Level != null)
                    I.Level.MoveEntity(this, original);
                if (I.NezPlayer != null)
                    I.NezPlayer.transform.position = value.ToWorldPosition();
            }
        }

        T IRogueEntity.GetComponent<T>()
        {
            // Passes false, so only components whose runtime type is exactly T are considered.
            return I.GetComponents<T>(false).FirstOrDefault();
        }

        IReadOnlyList<T> IRogueEntity.GetComponents<T>(bool includeDerivedTypes)
        {
            List<T> typedList = null;

            if (includeDerivedTypes)
            {
                typedList = I.Components.OfType<T>().ToList();
            }
            else
            {
                typedList = new List<T>();
                var components = I.Components;
                for (int i = 0; i < components.Count; i++)
                {
                    var component = components[i];
                    // This is an exact type match, so a component of a subclass of T is skipped
                    // here but is included when includeDerivedTypes is true.
                    if (component.GetType() == typeof(T))
                        typedList.Add(component as T);
                }
            }
            return typedList;
        }

        T IRogueEntity.GetOrCreateComponent<T>()
        {
            var existingComponent = I.GetComponent<T>();
            // When no exact match exists, a new T is created and registered through the manager.
            if (existingComponent == null)
            {
                existingComponent = new T();
                I.AddComponent(existingComponent);
            }

            return existingComponent;
        }

        bool IRogueEntity.HasComponent<T>(bool includeInheritedTypes)
        {
            return (I.GetComponents<T>(includeInheritedTypes).Any());
        }

        void IRogueEntity.AddComponent(IRogueComponent component)
        {
            _game.EcsManager.AddComponent(component, this);
        }

        void IRogueEntity.RemoveComponent<T>()
        {
            var component = I.GetComponent<T>();
            if (component != null)
                I.RemoveComponent(component);
        }

        void IRogueEntity.RemoveComponent(IRogueComponent component)
        {
            _game.EcsManager.RemoveComponent(component, this);
        }

        void IRogueEntity.RemoveComponents<T>(bool includeInheritedTypes)
        {
            // GetComponents returns a newly built list, so removals made through the manager do
            // not change the sequence being enumerated.
            foreach (var component in I.GetComponents<T>(includeInheritedTypes))
                I.RemoveComponent(component);
        }

        void IRogueEntity.Remove()
        {
            _game.EcsManager.RemoveEntity(this);
        }

        void IRogueEntity.Destroy()
        {
            _game.EcsManager.DestroyEntity(this);
        }

        public override string ToString()
        {
            return I.Name;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as RogueEntity);
        }

        public bool Equals(RogueEntity other)
        {
            // Only the id is compared; Name, Position and components play no part.
            return other != null &&
                   _id.Equals(other._id);
        }

        public override int GetHashCode()
        {
            return 1969571243 + EqualityComparer<Guid>.Default.GetHashCode(_id);
        }

        public static bool operator ==(RogueEntity entity1, RogueEntity entity2)
        {
            // The default comparer treats two nulls as equal and a null paired with a non-null as
            // unequal before it calls Equals.
            return EqualityComparer<RogueEntity>.Default.Equals(entity1, entity2);
        }

        public static bool operator !=(RogueEntity entity1, RogueEntity entity2)
        {
            return !(entity1 == entity2);
        }
    }
}
