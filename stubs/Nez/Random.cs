// Stand-in for the Nez engine (not served by any registry here): only the members this game calls.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace Nez
{
    /// <summary>The game's one seedable generator; every draw, shuffles included, comes from it.</summary>
    public static class Random
    {
        static int _seed;
        /// <summary>
        /// Starts from seed 0, so draws repeat from run to run and getSeed returns 0 until setSeed
        /// is called; Nez seeds its generator from Environment.TickCount.
        /// </summary>
        public static System.Random random = new System.Random(0);

        public static void setSeed(int seed)
        {
            _seed = seed;
            random = new System.Random(seed);
        }

        public static int getSeed() => _seed;

        public static float nextFloat() => (float)random.NextDouble();

        public static int nextInt(int max) => random.Next(max);

        public static int range(int min, int max) => random.Next(min, max);

        public static float range(float min, float max) => min + nextFloat() * (max - min);

        public static bool chance(float percent) => nextFloat() < percent;

        public static bool chance(int value) => nextInt(100) < value;
    }

    public static class Mathf
    {
        public static float clamp(float value, float min, float max) => value < min ? min : value > max ? max : value;

        public static float lerp(float from, float to, float t) => from + (to - from) * clamp(t, 0f, 1f);
    }

    public static class ColorExt
    {
        public static Color lerp(this Color from, Color to, float t) => Color.Lerp(from, to, t);

        public static Color multiply(this Color self, Color second)
        {
            return new Color(self.R * second.R / 255, self.G * second.G / 255, self.B * second.B / 255, self.A * second.A / 255);
        }
    }

    public static class ListExt
    {
        public static void shuffle<T>(this IList<T> list)
        {
            var n = list.Count;
            while (n > 1)
            {
                n--;
                var k = Random.nextInt(n + 1);
                var value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }

        public static bool addIfNotPresent<T>(this IList<T> list, T item)
        {
            if (list.Contains(item))
                return false;
            list.Add(item);
            return true;
        }
    }

    public static class Vector2Ext
    {
        /// <summary>Unsigned angle in degrees between the two directions.</summary>
        public static float angle(this Vector2 from, Vector2 to)
        {
            from = normalized(from);
            to = normalized(to);
            return (float)(Math.Acos(Mathf.clamp(Vector2.Dot(from, to), -1f, 1f)) * 180.0 / Math.PI);
        }

        public static float angleBetween(this Vector2 self, Vector2 left, Vector2 right) => angle(left - self, right - self);

        static Vector2 normalized(Vector2 v)
        {
            var length = v.Length();
            return length > 1e-5f ? v / length : Vector2.Zero;
        }
    }
}
