/*
 * Extension methods that change a color's red, green and blue channels and keep its alpha: one
 * scales them all by one random factor, the other scales them toward zero by a given fraction.
 */
using System;
using Microsoft.Xna.Framework;
using Nez;

namespace RogueData.Extensions
{
    public static class ColorExtensions
    {
        private static readonly System.Random _random = new System.Random();
        
        /// <summary>
        /// The factor is 1 minus or plus a random amount below 0.2, chosen with equal odds. For
        /// example, R 200 with factor 1.1 gives 220, and each result is clamped to 0..255.
        /// </summary>
        public static Color Randomize(this Color color)
        {
            float change = (float)_random.NextDouble() / 5.0f;
            float factor = _random.NextDouble() < 0.5 ? 1.0f - change : 1.0f + change;
            
            int red = (int)Mathf.clamp(color.R * factor, 0f, 255f);
            int green = (int)Mathf.clamp(color.G * factor, 0f, 255f);
            int blue = (int)Mathf.clamp(color.B * factor, 0f, 255f);
            
            return new Color(red, green, blue, color.A);
        }

        public static Color GetAdjustedColorValue(this Color color, float fraction)
        {
            int resultR = GetAdjustedColorValue(color.R, 0f, fraction);
            int resultG = GetAdjustedColorValue(color.G, 0f, fraction);
            int resultB = GetAdjustedColorValue(color.B, 0f, fraction);

            return new Color(resultR, resultG, resultB, color.A);
        }

        public static int GetAdjustedColorValue(this byte sourceValue, float minFraction, float fraction)
        {
            // Interpolates from sourceValue*minFraction to sourceValue. The Color overload passes
            // minFraction 0, so fraction 0.25 on 200 gives 50.
            return (int) Mathf.lerp(sourceValue * minFraction, sourceValue, fraction);
        }
    }
}
