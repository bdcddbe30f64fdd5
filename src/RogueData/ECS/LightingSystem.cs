/*
 * Makes each enabled light source pulse by stepping a turn counter back and forth and turning it
 * into an offset. A light with zero radius tints only its own sprite. Otherwise every sprite on
 * tiles visible within the radius is tinted, using that tile's falloff. Tinting screen-blends the
 * light colour into the sprite's current colour, so it lightens whatever colour the sprite already
 * has.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using RogueData.Extensions;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    public class LightingSystem : RogueUpdateSystem {
        public LightingSystem(IRogueGame game) : base(game, EcsMatcherType.All, typeof (LightSource), typeof (Display), typeof (RogueSpriteComponent)) {
        }

        protected override void Process(IRogueEntity entity) {
            var display = entity.GetComponent<Display>();
            if (!display.IsEnabled)
                return;

            LightSource lightSource = entity.GetComponent<LightSource>();

            // The direction flips before the step when the next value would reach MaxTurns or drop
            // below -MaxTurns. With MaxTurns 3, direction 1 and CurrentTurn 2, the next value is
            // 3, so the direction becomes -1 and CurrentTurn goes to 1.
            float nextTurn = lightSource.CurrentTurn + lightSource.TurnDirection;
            if (nextTurn >= lightSource.MaxTurns || nextTurn < -lightSource.MaxTurns)
                lightSource.TurnDirection = -lightSource.TurnDirection;

            lightSource.CurrentTurn += lightSource.TurnDirection;

            // Ranges from -1 up to just under 1 and can be negative.
            float currentOffset = lightSource.CurrentTurn / lightSource.MaxTurns;

            // With zero radius, the pulse offset itself is the base and additionalOffset defaults
            // to 1, so SetColor uses twice currentOffset, capped at 1.
            if (lightSource.Radius == 0) {
                RogueSpriteComponent sprite = entity.GetComponent<RogueSpriteComponent>();
                if (sprite != null)
                    SetColor(lightSource, sprite, currentOffset);
            }
            else {
                IReadOnlyList<VisibilityData> visibilityMap = entity.GetVisibilityMap(lightSource.Radius, VisibilityFalloffType.Cross);
                for (var i = 0; i < visibilityMap.Count; i++) {
                    VisibilityData data = visibilityMap[i];

                    if (!data.IsVisible)
                        continue;

                    IReadOnlyList<IRogueEntity> entitiesInTile = data.MapPosition.GetEntities();
                    for (var j = 0; j < entitiesInTile.Count; j++) {
                        IRogueEntity entityInTile = entitiesInTile[j];
                        RogueSpriteComponent sprite = entityInTile.GetComponent<RogueSpriteComponent>();

                        if (sprite == null)
                            continue;

                        // The light's own sprite gets an offset 0.1 higher than the other sprites
                        // on its tile.
                        float additionalOffset = entityInTile.Equals(entity) ? currentOffset + 0.1f : currentOffset;
                        SetColor(lightSource, sprite, data.Falloff, additionalOffset);
                    }
                }
            }
        }

        private static void SetColor(LightSource lightSource, RogueSpriteComponent sprite, float baseOffset, float additionalOffset = 1) {
            // Falloff 0.5 with additionalOffset 0.2 gives 0.5 + 0.1 = 0.6; the result is capped at
            // 1 but not floored, so negative values pass through.
            var offset = Math.Min(baseOffset + (baseOffset * additionalOffset), 1);
            var red = lightSource.Color.R.GetAdjustedColorValue(0, offset);
            var green = lightSource.Color.G.GetAdjustedColorValue(0, offset);
            var blue = lightSource.Color.B.GetAdjustedColorValue(0, offset);

            // Screen blend per channel, 1 − (1 − light)(1 − sprite): light 128 on sprite 128 gives
            // 0.752 × 255 = 191.75, and the byte cast truncates it to 191.
            var newRed = (byte)((1.0 - (1.0 - red / 255.0) * (1.0 - sprite.Color.R / 255.0)) * 255);
            var newGreen = (byte)((1.0 - (1.0 - green / 255.0) * (1.0 - sprite.Color.G / 255.0)) * 255);
            var newBlue = (byte)((1.0 - (1.0 - blue / 255.0) * (1.0 - sprite.Color.B / 255.0)) * 255);

            // Alpha is kept from the sprite, so lighting never makes a transparent sprite visible.
            sprite.Color = new Color(newRed, newGreen, newBlue, sprite.Color.A);
        }
    }
}
