/*
 * Base class for ECS systems: it keeps the game, the matcher type and the component types that
 * select entities, and runs the abstract Process once per entity in list order. Subclasses set
 * IsUpdateSystem or IsActorSystem to mark their kind.
 */
using RogueData.Interfaces;
using System;
using System.Collections.Generic;

namespace RogueData.ECS
{
    public abstract class RogueSystem : IRogueSystem
    {
        protected RogueSystem(IRogueGame game, EcsMatcherType matcherType, params Type[] componentTypes)
        {
            Game = game;
            MatcherType = matcherType;
            ComponentTypes = componentTypes;
        }

        public IRogueGame Game { get; }

        public EcsMatcherType MatcherType { get; }

        public Type[] ComponentTypes { get; }

        public bool IsUpdateSystem { get; protected set; }

        public bool IsActorSystem { get; protected set; }

        public void ProcessEntities(IReadOnlyList<IRogueEntity> entities)
        {
            for (int i = 0; i < entities.Count; i++)
            {
                this.ProcessEntity(entities[i]);
            }
        }

        public void ProcessEntity(IRogueEntity entity)
        {
            this.Process(entity);
        }

        protected abstract void Process(IRogueEntity entity);
    }
}
