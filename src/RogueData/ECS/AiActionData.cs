/*
 * Holds one entity's four feeling scores (love, hate, fear, desire) and three summary values
 * computed once in the constructor; all properties are read-only.
 */
using System.Linq;
using RogueData.Interfaces;

namespace RogueData.ECS
{
    internal class AiActionData
    {
        internal AiActionData(IRogueEntity entity, float loveScore, float hateScore, float fearScore, float desireScore)
        {
            this.Entity = entity;
            this.LoveScore = loveScore;
            this.HateScore = hateScore;
            this.FearScore = fearScore;
            this.DesireScore = desireScore;
            // HighScore is the largest of the four scores; for example, love 0.2, hate 0.7, fear
            // 0.1 and desire 0 give 0.7.
            this.HighScore = new[] { loveScore, hateScore, fearScore, desireScore }.Max();
            // HasScore is false when every score is zero or negative.
            this.HasScore = loveScore > 0 || hateScore > 0 || fearScore > 0 || desireScore > 0;
            // Fear must be strictly greater than each other score, so a tie with any of them
            // leaves IsAfraidOf false.
            this.IsAfraidOf = fearScore > loveScore && fearScore > hateScore && fearScore > desireScore;
        }

        internal IRogueEntity Entity { get; }
        internal float LoveScore { get; }
        internal float HateScore { get; }
        internal float FearScore { get; }
        internal float DesireScore { get; }
        internal float HighScore { get; }
        internal bool HasScore { get; }
        internal bool IsAfraidOf { get; }

        public override string ToString()
        {
            return $"{this.Entity} fear:{this.FearScore} desire:{this.DesireScore}";
        }
    }
}
