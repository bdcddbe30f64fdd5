namespace MelriTec
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Collection helpers. Random picks draw from the Random the caller passes.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// A uniform random element; the source must not be empty. A lone element is returned
        /// without a draw, so that a pick with no choice leaves the caller's sequence as it is.
        /// </summary>
        public static T RandomElement<T>(this IEnumerable<T> source, Random random)
        {
            IList<T> list = source as IList<T> ?? source.ToList();
            return list.Count == 1 ? list[0] : list[random.Next(list.Count)];
        }

        /// <summary>
        /// Up to count distinct elements in random order.
        /// </summary>
        public static IEnumerable<T> RandomElements<T>(this IEnumerable<T> source, int count, Random random)
        {
            List<T> list = source.ToList();
            for (int i = 0; i < count && i < list.Count; i++)
            {
                int j = random.Next(i, list.Count);
                (list[i], list[j]) = (list[j], list[i]);
            }

            return list.Take(count);
        }

        public static IEnumerable<T> WhereNotNull<T>(this IEnumerable<T> source) where T : class
        {
            return source.Where(item => item != null);
        }

        public static bool IsEmpty<T>(this IEnumerable<T> source)
        {
            return !source.Any();
        }

        public static bool IsNotNullAndAny<T>(this IEnumerable<T> source)
        {
            return source != null && source.Any();
        }

        /// <summary>
        /// The next node, or the list's first node after the last one.
        /// </summary>
        public static LinkedListNode<T> NextOrFirst<T>(this LinkedListNode<T> node)
        {
            return node.Next ?? node.List.First;
        }

        public static bool ContainsIgnoreCase(this IEnumerable<string> source, string value)
        {
            return source.Any(s => string.Equals(s, value, StringComparison.OrdinalIgnoreCase));
        }
    }
}

namespace MelriTec.Extensions
{
}
