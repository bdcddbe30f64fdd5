/*
 * Base for systems flagged as update systems; RogueCleanupSystem derives from it and inherits the
 * flag.
 */
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public abstract class RogueUpdateSystem : RogueSystem
    {
        protected RogueUpdateSystem(IRogueGame game, EcsMatcherType matcherType, params Type[] componentTypes) : base(game, matcherType, componentTypes)
        {
            IsUpdateSystem = true;
        }
    }
}
