/*
 * Stores a seed string together with the integer inputs recorded for a replay.
 */
namespace RogueCore.Data
{
    public class ReplayData
    {
        public string Seed { get; set; }
        public int[] RecordedInputs { get; set; }
    }
}
