namespace RogueData.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Unlike string.GetHashCode, the same in every run, so a seed always builds the same game.
        /// </summary>
        public static int GetStableHashCode(this string str)
        {
            unchecked
            {
                int hash = 17;
                foreach (char c in str)
                {
                    hash = hash * 31 + c;
                }

                return hash;
            }
        }
    }
}
