using System;
using System.Collections.Generic;
using System.Linq;
using InterLayer.AreaGroups;
using InterLayer.Core;

namespace Manager.AppUtility.InstrumentFilter
{
    /// <summary>
    /// A measurement or inspection as it is listed under one of its area groups.
    /// </summary>
    public class AreaGroupItem<T> where T : CoreEntity<T>
    {
        public AreaGroupItem(T item, AreaGroup group)
        {
            Item = item;
            Group = group;
        }

        public T Item { get; }

        public AreaGroup Group { get; }

        public int Id => Item.Id;

        public string Caption => Item.Caption;

        public string GroupCaption => Group?.Caption ?? string.Empty;

        /// <summary>
        /// One entry for each area group of each item, in the items' order; an item without area group gets one
        /// entry without group.
        /// </summary>
        public static IEnumerable<AreaGroupItem<T>> GenerateItems(IEnumerable<T> items, Func<T, IEnumerable<AreaGroup>> groups)
        {
            foreach (T item in items)
            {
                List<AreaGroup> itemGroups = groups(item).ToList();
                if (itemGroups.Count == 0)
                    yield return new AreaGroupItem<T>(item, null);
                foreach (AreaGroup group in itemGroups)
                    yield return new AreaGroupItem<T>(item, group);
            }
        }
    }
}
