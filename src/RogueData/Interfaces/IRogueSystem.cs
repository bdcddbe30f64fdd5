/*
 * Contract for ECS systems: the component types and matcher that select entities, whether it
 * updates or acts, and per-entity processing.
 */
using RogueData.ECS;
using System;
using System.Collections.Generic;

namespace RogueData.Interfaces
{
    public interface IRogueSystem
    {
        Type[] ComponentTypes { get; }

        EcsMatcherType MatcherType { get; }

        bool IsUpdateSystem { get; }

        bool IsActorSystem { get; }

        void ProcessEntities(IReadOnlyList<IRogueEntity> entities);

        void ProcessEntity(IRogueEntity entity);
    }
}
