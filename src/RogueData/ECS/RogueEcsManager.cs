/*
 * Central store of the entity-component system. It indexes entities by id and components by owning
 * entity, and it also indexes components by type for a fixed set of tracked types. It keeps one
 * renderable list per layer. Each system registers as live or cleanup and gets a shared
 * RogueSystemMatcher, whose entity set grows when AddComponent re-runs AddEntity. On a new turn,
 * Update runs actor systems entity by entity with the player first, then live systems in batch,
 * then cleanup systems on Dispose-flagged entities. Removal takes two steps: RemoveEntity flags
 * the entity, and DestroyEntity later strips its matcher membership and components.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class RogueEcsManager
    {
        private readonly IRogueGame _game;
        /// <summary>
        /// There is one entity set per distinct matcher, and systems that the same matcher accepts
        /// share that set.
        /// </summary>
        private readonly Dictionary<RogueSystemMatcher, HashSet<IRogueEntity>> _matcherDb =
            new Dictionary<RogueSystemMatcher, HashSet<IRogueEntity>>();
        private readonly Dictionary<Guid, IRogueEntity> _entityDb = new Dictionary<Guid, IRogueEntity>();
        private readonly Dictionary<Guid, List<IRogueComponent>> _componentDb =
            new Dictionary<Guid, List<IRogueComponent>>();
        /// <summary>
        /// Keys are fixed at construction, and a component is stored here only when its exact
        /// runtime type is a key.
        /// </summary>
        private readonly Dictionary<Type, List<IRogueComponent>> _trackedComponentsDb =
            new Dictionary<Type, List<IRogueComponent>>();
        /// <summary>
        /// Keys stay sorted, so enumerating Renderables yields lower layer numbers first.
        /// </summary>
        private readonly SortedList<int, List<IRenderable>> _renderables = new SortedList<int, List<IRenderable>>();
        private readonly List<IRogueSystem> _liveSystems = new List<IRogueSystem>();
        private readonly List<IRogueSystem> _cleanupSystems = new List<IRogueSystem>();

        public RogueEcsManager(IRogueGame game)
        {
            _game = game;
            // Creating every tracked list up front means the GetComponentsOfType indexer throws
            // KeyNotFoundException only for untracked types.
            IReadOnlyList<Type> trackedComponents = ComponentDataUtils.GetTrackedComponents();
            for (int i = 0; i < trackedComponents.Count; i++)
            {
                _trackedComponentsDb.Add(trackedComponents[i], new List<IRogueComponent>());
            }
        }

        public IReadOnlyDictionary<int, List<IRenderable>> Renderables => _renderables;

        /// <summary>
        /// Repeat calls are harmless because the id check and the HashSets ignore duplicates.
        /// Matching is re-tested on every call, which is how an entity joins sets as it gains
        /// components, but this never removes it from a set.
        /// </summary>
        public void AddEntity(IRogueEntity entity)
        {
            if (!_entityDb.ContainsKey(entity.Id))
            {
                _entityDb.Add(entity.Id, entity);
            }
            foreach (KeyValuePair<RogueSystemMatcher, HashSet<IRogueEntity>> kvp in _matcherDb)
            {
                if (kvp.Key.IsMatch(entity))
                {
                    kvp.Value.Add(entity);
                }
            }
        }

        public IRogueEntity TryGetEntity(Guid id)
        {
            _entityDb.TryGetValue(id, out IRogueEntity foundEntity);
            return foundEntity;
        }

        /// <summary>
        /// Filters on the owning entity's IsEnabled, not on the component's own flag, and builds a
        /// new list on each call.
        /// </summary>
        public IReadOnlyList<T> GetComponentsOfType<T>(bool includeDisabled = false) where T : IRogueComponent
        {
            Type type = typeof(T);
            return _trackedComponentsDb[type]
                .Where(c => includeDisabled || c.Entity.IsEnabled)
                .Cast<T>()
                .ToList();
        }

        #region Internal

        /// <summary>
        /// Once Dispose is present, repeat calls do nothing. Leaving _entityDb keeps the entity out
        /// of the turn loop's actor list, while its matcher memberships let cleanup systems still
        /// reach it.
        /// </summary>
        internal void RemoveEntity(IRogueEntity entity)
        {
            if (entity.HasComponent<Dispose>(false)) return;
            
            _game.CurrentLevel.RemoveEntity(entity);
            _entityDb.Remove(entity.Id);
            entity.AddComponent(new Dispose()); // flag for later removal
        }

        /// <summary>
        /// Disabling the entity also keeps it from being picked again, because cleanup systems
        /// require IsEnabled. A Player entity keeps its components.
        /// </summary>
        internal void DestroyEntity(IRogueEntity entity)
        {
            foreach (KeyValuePair<RogueSystemMatcher, HashSet<IRogueEntity>> kvp in _matcherDb)
            {
                kvp.Value.Remove(entity);
            }
            entity.IsEnabled = false;
            
            if (entity.HasComponent<Player>(false)) return;

            entity.RemoveComponents<IRogueComponent>(true); // removing components to free memory
        }

        /// <summary>
        /// Entity is set before Initialize runs, and the entity is re-matched only after the
        /// component has been stored and initialized.
        /// </summary>
        internal void AddComponent(IRogueComponent component, IRogueEntity parentEntity)
        {
            if (!_componentDb.ContainsKey(parentEntity.Id))
            {
                _componentDb.Add(parentEntity.Id, new List<IRogueComponent>());
            }
            _componentDb[parentEntity.Id].Add(component);
            component.Entity = parentEntity;
            component.Initialize();
            _game.EcsManager.AddEntity(parentEntity);

            if (component is IRenderable renderable)
            {
                int renderLayer = renderable.renderLayer;
                if (!_renderables.ContainsKey(renderLayer))
                {
                    _renderables.Add(renderLayer, new List<IRenderable>());
                }
                _renderables[renderLayer].Add(renderable);
            }

            Type componentType = component.GetType();
            // For an untracked type, FirstOrDefault yields a default pair with a null Value, so ?.
            // skips the add. Subclasses of a tracked type are not collected.
            _trackedComponentsDb.FirstOrDefault(kvp => kvp.Key == componentType).Value?.Add(component);
        }

        internal void RemoveComponent(IRogueComponent component, IRogueEntity parentEntity)
        {
            _componentDb[parentEntity.Id].Remove(component);
            // The entity leaves the matchers naming this type that it no longer matches through
            // its other components.
            foreach (KeyValuePair<RogueSystemMatcher, HashSet<IRogueEntity>> kvp in _matcherDb
                .Where(m => m.Key.HasComponentType(component.GetType()) && !m.Key.IsMatch(parentEntity)))
            {
                // This reads component.Entity, so clearing Entity has to stay the last step.
                kvp.Value.Remove(component.Entity);
            }

            if (component is IRenderable renderable)
            {
                int renderLayer = renderable.renderLayer;
                // Looks only in the list for the layer the component reports now.
                if (_renderables.ContainsKey(renderLayer))
                {
                    _renderables[renderLayer].Remove(renderable);
                }
            }

            Type componentType = component.GetType();
            _trackedComponentsDb.FirstOrDefault(kvp => kvp.Key == componentType).Value?.Remove(component);
            
            component.Entity = null;
        }

        internal IReadOnlyList<IRogueComponent> GetComponentsForEntity(IRogueEntity parentEntity)
        {
            // An unknown id gets a new empty list that is not stored.
            return _componentDb.ContainsKey(parentEntity.Id)
                ? _componentDb[parentEntity.Id]
                : new List<IRogueComponent>();
        }

        #endregion

        public void AddLiveSystem(IRogueSystem system)
        {
            _liveSystems.Add(system);
            AddMatcher(system);
        }

        public void AddCleanupSystem(IRogueSystem system)
        {
            _cleanupSystems.Add(system);
            AddMatcher(system);
        }

        /// <summary>
        /// Live systems are searched before cleanup systems, and the first instance of T or a
        /// subclass is returned, or null.
        /// </summary>
        public T GetSystem<T>() where T : class, IRogueSystem
        {
            return _liveSystems.Concat(_cleanupSystems)
                .FirstOrDefault(s => s is T) as T;
        }

        internal bool HasSystem<T>() where T : IRogueSystem
        {
            return _liveSystems.Any(s => s is T) || _cleanupSystems.Any(s => s is T);
        }

        public void Update(bool forceUpdate = false)
        {
            if (_game.IsNewTurn)
            {
                List<IRogueSystem> actorSystems = _liveSystems.Where(s => s.IsActorSystem).ToList();
                // The player is always placed first, then other actors follow in ascending
                // TimePool order, for example pools 5, 2 and 9 act as player, 2, 5, 9.
                List<IRogueEntity> actors = _entityDb.Values.Where(e => e.IsValid())
                    .Where(e => e.HasComponent<Actor>(false)).OrderBy(e => e.GetComponent<Actor>().TimePool).ToList();
                actors.Insert(0, _game.Player);

                for (int i = 0; i < actors.Count; i++)
                {
                    IRogueEntity actorEntity = actors[i];
                    actorEntity.LogDebugMessage($"{actorEntity.Name} acts");
                    
                    foreach (IRogueSystem system in actorSystems)
                    {
                        // This is checked before every system, so an actor that dies mid-turn
                        // skips its remaining systems.
                        if (actorEntity.IsNotValid())
                        {
                            actorEntity.LogDebugMessage($"{actorEntity.Name} died (is not valid)");
                            break;
                        }
                        
                        // First throws when no matcher fits, which AddMatcher prevents for
                        // registered systems.
                        KeyValuePair<RogueSystemMatcher, HashSet<IRogueEntity>> systemKvp = _matcherDb.First(m => m.Key.IsMatch(system));
                        if (systemKvp.Value.Contains(actorEntity))
                        {
                            actorEntity.LogDebugMessage($"{actorEntity.Name} -> {system.GetType().ToString().Split('.').Last()}");
                            system.ProcessEntity(actorEntity);
                        }
                    }
                }
            }
            
            foreach (IRogueSystem system in GetSystemsToUpdate(_liveSystems, forceUpdate))
            {
                // Actor systems skip entities holding Actor here, since the per-actor loop above
                // is where those run.
                List<IRogueEntity> entities = _matcherDb.First(m => m.Key.IsMatch(system)).Value
                    .Where(e => e.IsValid())
                    .Where(e => !system.IsActorSystem || !e.HasComponent<Actor>(false))
                    .ToList();
                system.ProcessEntities(entities);
            }

            foreach (IRogueSystem system in GetSystemsToUpdate(_cleanupSystems, forceUpdate))
            {
                // Only enabled entities carrying Dispose qualify, meaning entities that were
                // removed but not yet destroyed.
                List<IRogueEntity> entities = _matcherDb.First(m => m.Key.IsMatch(system)).Value
                    .Where(e => e.IsEnabled && e.HasComponent<Dispose>(false)).ToList();
                system.ProcessEntities(entities);
            }
        }

        private IEnumerable<IRogueSystem> GetSystemsToUpdate(IEnumerable<IRogueSystem> systems, bool forceUpdate)
        {
            // A system runs when forced, on a new turn, or on every call if it is an update
            // system.
            return systems.Where(s => forceUpdate || _game.IsNewTurn || s.IsUpdateSystem);
        }

        private void AddMatcher(IRogueSystem system)
        {
            // Reuses the first existing matcher that accepts the system. A new matcher starts
            // empty and gains entities only through later AddEntity calls, so entities that get no
            // further components are never added.
            RogueSystemMatcher matcher = _matcherDb.Keys.FirstOrDefault(m => m.IsMatch(system));
            if (matcher == null)
            {
                matcher = new RogueSystemMatcher(system.MatcherType, system.ComponentTypes);
                _matcherDb.Add(matcher, new HashSet<IRogueEntity>());
            }
        }

        public void Clear()
        {
            // Timers scheduled by the cleared game skip its entities, as they do a stored level's,
            // and its components, as they do removed ones.
            foreach (IRogueEntity entity in _entityDb.Values) entity.IsEnabled = false;
            foreach (IRogueComponent component in _componentDb.Values.SelectMany(c => c)) component.Entity = null;
            _matcherDb.Clear();
            _entityDb.Clear();
            _componentDb.Clear();
            // Tracked keys survive Clear, so GetComponentsOfType keeps working, but systems are
            // dropped and must be registered again.
            foreach (List<IRogueComponent> components in _trackedComponentsDb.Values) components.Clear();
            
            _renderables.Clear();
            
            _liveSystems.Clear();
            _cleanupSystems.Clear();
        }
    }
}
