using System;
using System.Collections.Generic;
using System.Linq;

namespace ObveVex.CollectionExtensions
{
    /// <summary>
    /// List-style helpers for any sequence.
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// The items that match, as a new list.
        /// </summary>
        public static List<T> FindAllExt<T>(this IEnumerable<T> source, Func<T, bool> match)
        {
            return source.Where(match).ToList();
        }

        /// <summary>
        /// Runs the action on every item, in order.
        /// </summary>
        public static void ForEachExt<T>(this IEnumerable<T> source, Action<T> action)
        {
            foreach (var item in source)
            {
                action(item);
            }
        }

        /// <summary>
        /// The first item of each key, in order.
        /// </summary>
        public static IEnumerable<T> DistinctByExt<T, TKey>(this IEnumerable<T> source, Func<T, TKey> keySelector)
        {
            var seen = new HashSet<TKey>();
            foreach (var item in source)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
