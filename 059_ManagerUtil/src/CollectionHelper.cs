using System.Collections.Generic;

namespace Manager.Util
{
    public static class CollectionHelper
    {
        /// <summary>
        /// Adds the items to the collection; nothing when there are none (null).
        /// </summary>
        public static void AddRangeOrNone<T>(this ICollection<T> collection, IEnumerable<T> items)
        {
            if (items == null)
            {
                return;
            }
            foreach (T item in items)
            {
                collection.Add(item);
            }
        }
    }
}
