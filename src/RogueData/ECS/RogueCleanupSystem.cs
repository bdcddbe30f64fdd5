/*
 * Base for cleanup systems; adds nothing to RogueUpdateSystem, so each is flagged as an update
 * system.
 */
using RogueCore;
using RogueData.Interfaces;
using System;

namespace RogueData.ECS
{
    public abstract class RogueCleanupSystem : RogueUpdateSystem
    {
        protected RogueCleanupSystem(IRogueGame game, EcsMatcherType matcherType, params Type[] componentTypes) : base(game, matcherType, componentTypes)
        {
        }
    }
}
