/*
 * Simpler visibility pass centred on the player. Displayed entities within the Awareness radius
 * become fully visible, those seen on the previous call drop to 0, and only environment entities
 * are marked visited.
 */
using System;
using System.Collections.Generic;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class VisSimpleSystem : RogueSystem
    {
        private readonly float _minVisibility;
        private readonly List<Display> _lastDisplays = new List<Display>();

        public VisSimpleSystem(IRogueGame game) :
            base(game, EcsMatcherType.All, typeof(Display))
        {
            // Read once here, so later settings changes do not affect this system.
            _minVisibility = Nez.Core.services.GetService<RogueSettings>().MinimumVisibility;
        }

        protected override void Process(IRogueEntity entity)
        {
            // The matcher admits any entity with Display, so non-player entities are filtered out
            // here.
            if (_minVisibility == 1 || !entity.IsPlayer())
                return;

            foreach (Display display in _lastDisplays)
            {
                display.Visibility = 0;
            }
            _lastDisplays.Clear();

            var entities = entity.GetSurroundingEntities(InteractionTypes.All, radius: entity.Awareness());

            foreach (IRogueEntity e in entities)
            {
                Display display = e.GetComponent<Display>();
                if (display != null && display.IsEnabled)
                {
                    _lastDisplays.Add(display);
                    display.Visibility = 1;
                    
                    if (e.IsRelatedTo(EntityType.Environment))
                    {
                        display.IsVisited = true;
                    }
                }
            }

            // The player's own display is forced visible even when it is not in the gathered set.
            entity.GetComponent<Display>().Visibility = 1;
            ResolveVisibility(entity);
        }

        protected virtual void ResolveVisibility(IRogueEntity entity)
        {
        }
    }
}
