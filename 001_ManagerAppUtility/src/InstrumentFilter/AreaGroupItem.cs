using System;
using System.Collections.Generic;
using System.Linq;
using InterLayer.AreaGroups;
using InterLayer.Instruments;
using InterLayer.Measurements.DataSets.Inspections;
using InterLayer.Measurements.DataSets.Measurement;

namespace Manager.AppUtility.InstrumentFilter
{
    /// <summary>
    /// An item of a grid grouped by area group (or another group): the item and the group it is listed under.
    /// </summary>
    public interface IAreaGroupItem
    {
        object GetItem();

        object Group { get; }

        string Caption { get; }

        string GroupCaption { get; }
    }

    /// <summary>
    /// A measurement, inspection or instrument profile as it is listed under one of its groups.
    /// </summary>
    public class AreaGroupItem<T> : IAreaGroupItem
    {
        public AreaGroupItem(T item, object group)
        {
            Item = item;
            Group = group;
        }

        public T Item { get; }

        public object Group { get; }

        public string Caption => CaptionOf(Item);

        public string GroupCaption => CaptionOf(Group) ?? string.Empty;

        public object GetItem() => Item;

        private static string CaptionOf(object value)
        {
            switch (value)
            {
                case Measurement measurement: return measurement.Caption;
                case Inspection inspection: return inspection.Caption;
                case AreaGroup areaGroup: return areaGroup.Caption;
                case Instrument instrument: return instrument.Caption;
                case FullInstrumentProfile profile: return profile.Profile.Caption;
                default: return value?.ToString();
            }
        }

        /// <summary>
        /// One entry for each group of each item, in the items' order; an item without group gets one entry
        /// without group.
        /// </summary>
        public static IEnumerable<AreaGroupItem<T>> GenerateItems<TGroup>(IEnumerable<T> items, Func<T, IEnumerable<TGroup>> groups)
        {
            foreach (T item in items)
            {
                List<TGroup> itemGroups = groups(item).ToList();
                if (itemGroups.Count == 0)
                    yield return new AreaGroupItem<T>(item, null);
                foreach (TGroup group in itemGroups)
                    yield return new AreaGroupItem<T>(item, group);
            }
        }
    }
}
