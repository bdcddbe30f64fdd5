/*
 * Sets Display visibility from the player's visibility map. Displays touched on the previous call
 * are reset to 0 first. Each entity at a mapped position then takes that entry's visibility, and
 * visible entries mark their displays visited. _lastDisplays carries the touched set from one call
 * to the next.
 */
using System.Collections.Generic;
using Nez;
using RogueCore;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class VisShadowLineSystem : RogueUpdateSystem
    {
        private readonly List<Display> _lastDisplays = new List<Display>();

        /// <summary>
        /// Only entities holding both Display and Player match.
        /// </summary>
        public VisShadowLineSystem(IRogueGame game) :
            base(game, EcsMatcherType.All, typeof(Display), typeof(Player))
        {
        }

        protected override void Process(IRogueEntity entity)
        {
            // Settings are read on each call, so once full minimum visibility is set, the last
            // values stay untouched.
            if (Game.Settings.MinimumVisibility == 1f) return;
            
            foreach (Display display in _lastDisplays)
            {
                display.Visibility = 0;
            }
            _lastDisplays.Clear();
            
            IReadOnlyList<VisibilityData> visibilityMap = entity.GetVisibilityMap(0);
            for (int i = 0; i < visibilityMap.Count; i++)
            {
                SetVisible(visibilityMap[i]);
            }
            
            // This runs after the map, so the player's own display is fully visible whatever its
            // map entry says.
            entity.GetComponent<Display>().Visibility = 1;
            ResolveVisibility(entity);
        }

        protected virtual void ResolveVisibility(IRogueEntity entity)
        {
        }

        private void SetVisible(VisibilityData visData)
        {
            var entities = visData.MapPosition.GetEntities(InteractionTypes.All);
            foreach (IRogueEntity e in entities)
            {
                Display display = e.GetComponent<Display>();
                if (display != null && display.IsEnabled)
                {
                    _lastDisplays.addIfNotPresent(display);
                    display.Visibility = visData.Visibility;

                    if (visData.IsVisible)
                    {
                        display.IsVisited = true;
                    }
                }
            }
        }
    }
}
