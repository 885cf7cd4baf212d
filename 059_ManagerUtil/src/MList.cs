/*
 * Adds each item to the list in the source's order, one Add call per item.
 */
using System.Collections.Generic;

namespace Manager.Util
{
    public static class MList
    {
        public static void AddRange<T>(IList<T> list, IEnumerable<T> items)
        {
            foreach (T item in items)
            {
                list.Add(item);
            }
        }
    }
}
