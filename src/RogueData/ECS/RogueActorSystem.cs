/*
 * Base for systems flagged as actor systems; subclasses supply the matcher, component types and
 * Process.
 */
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public abstract class RogueActorSystem : RogueSystem
    {
        protected RogueActorSystem(IRogueGame game, EcsMatcherType matcherType, params Type[] componentTypes) : base(game, matcherType, componentTypes)
        {
            IsActorSystem = true;
        }
    }
}
