using System;
using System.Collections.Generic;

namespace Manager.Util
{
    public static class MLinq
    {
        /// <summary>
        /// Keeps the first item for each key, in the source's order.
        /// </summary>
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> seen = new HashSet<TKey>();
            foreach (TSource item in source)
            {
                if (seen.Add(keySelector(item)))
                {
                    yield return item;
                }
            }
        }
    }
}
