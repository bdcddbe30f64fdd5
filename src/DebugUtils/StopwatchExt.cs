/*
 * Formats a stopwatch's elapsed time in the largest fitting unit, from seconds down to
 * nanoseconds, else raw ticks.
 */
namespace DebugUtils {
  using System;
  using System.Diagnostics;

    public static class StopwatchExt {
    public static string GetTimeString(this Stopwatch stopwatch, int numberOfDigits = 1) {
      // Ticks divided by ticks per second gives seconds.
      double time = (double) stopwatch.ElapsedTicks / Stopwatch.Frequency;
      if (time > 1.0) {
        return (Math.Round(time, numberOfDigits)) + " s";
      }

      // For example, 0.0042 s fails the seconds test and returns "4.2 ms" here.
      if (time > 0.001) {
        return (Math.Round(1000*time, numberOfDigits)) + " ms";
      }

      if (time > 0.000001) {
        return (Math.Round(1000000*time, numberOfDigits)) + " µs";
      }

      if (time > 0.000000001) {
        return (Math.Round(1000000000*time, numberOfDigits)) + " ns";
      }

      return stopwatch.ElapsedTicks + " ticks";
    }
  }

}
