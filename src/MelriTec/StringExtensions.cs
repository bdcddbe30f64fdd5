/*
 * String helpers as stateless extension methods: casing, parsing that returns null or a fallback
 * instead of throwing, regex replacement, and ordinal case-insensitive comparisons. Only
 * ToTitleCase uses the shared pattern and evaluator.
 */
using System;
using System.Text.RegularExpressions;
namespace MelriTec
{
    public static class StringExtensions
    {
        /// <summary>
        /// Matches a digit followed by s, st, th, rd or nd. With IgnoreCase, "2ND" fails the first
        /// four alternatives, matches [0-9]nd, and the evaluator turns it into "2nd".
        /// </summary>
        private const string _toTitleCaseRegex = "([0-9]s)|([0-9]st)|([0-9]th)|([0-9]rd)|([0-9]nd)";
        private static MatchEvaluator _evaluator = m => m.Captures[0].Value.ToLowerInvariant();

        public static string ToUpperFirstLetter(this string str)
        {
            // Null and empty input both yield String.Empty. Otherwise only the first character
            // changes.
            if(String.IsNullOrEmpty(str))
            {
                return String.Empty;
            }
            char[] letters = str.ToCharArray();
            letters[0] = Char.ToUpper(letters[0]);
            return new string(letters);
        }

        public static string ToTitleCase(this string text)
        {
            // The text is lowercased before title-casing so that all-caps words are recased too.
            // Ordinal suffixes after a digit are then forced back to lowercase.
            return Regex.Replace(System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(text.ToLowerInvariant()),
                _toTitleCaseRegex, _evaluator, RegexOptions.IgnoreCase);
        }
        
        public static float? TryParseFloat(this string str)
        {
            // Null, rather than an exception, signals input that cannot be parsed.
            float? result = null;
            float fResult;
            if(float.TryParse(str, out fResult))
            {
                result = fResult;
            }
            return result;
        }
        public static int? TryParseInt(this string str)
        {
            int? result = null;
            int iResult;
            if(int.TryParse(str, out iResult))
            {
                result = iResult;
            }
            return result;
        }
        public static DateTime TryParseDate(this string str)
        {
            DateTime result;
            if(DateTime.TryParse(str, out result))
            {
                return result;
            }
            // DateTime.MinValue is the failure value, so callers must compare against it.
            return DateTime.MinValue;
        }
        public static string RegexReplace(this string str, string pattern, string replacement)
        {
            // A new Regex is built from the pattern on every call.
            Regex r = new Regex(pattern);
            return r.Replace(str, replacement);
        }
        public static bool EqualsIgnoreCase(this string str, string toCheck)
        {
            // The comparison is ordinal. str must not be null, because this and the next three
            // methods call instance methods on it.
            return str.Equals(toCheck, StringComparison.OrdinalIgnoreCase);
        }
        public static bool ContainsIgnoreCase(this string str, string toCheck)
        {
            return str.IndexOf(toCheck, StringComparison.OrdinalIgnoreCase) >= 0;
        }
        public static bool StartsWithIgnoreCase(this string str, string toCheck)
        {
            return str.StartsWith(toCheck, StringComparison.OrdinalIgnoreCase);
        }
        public static bool EndsWithIgnoreCase(this string str, string toCheck)
        {
            return str.EndsWith(toCheck, StringComparison.OrdinalIgnoreCase);
        }
        public static bool IsNullOrEmpty(this string str)
        {
            // This works on a null receiver, because an extension method is a static call.
            return String.IsNullOrEmpty(str);
        }
    }
}
