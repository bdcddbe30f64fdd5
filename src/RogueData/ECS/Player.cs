using System.Diagnostics;
using DebugUtils;

namespace RogueData.ECS
{
    /// <summary>
    /// Marks the player and keeps its tally; TotalTime is the time since the component was made.
    /// </summary>
    [EcsManagerTrack]
    public class Player : RogueComponent
    {
        private readonly Stopwatch _stopwatch = Stopwatch.StartNew();

        public int NumActions { get; set; }
        public string DefeatedBy { get; set; }
        public string TotalTime => _stopwatch.GetTimeString();
    }
}
