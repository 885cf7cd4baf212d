/*
 * Collects XML for the subtree under the element with a given id, finding children by scanning the
 * whole list for a matching ParentID. One method pair yields only structure objects; the other
 * yields only measurements with user data but walks through every element type. Both are lazy
 * iterators, so the list is searched only when the result is enumerated.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    public static class ListTreeViewDataExtensions
    {
        public static IEnumerable<XElement> GetStructureObjectsSubTreeXData(this ListTreeViewData data, String structureObjectId)
        {
            // If no element has the id, the result is an empty sequence.
            var xx = GetStructureObjectsSubTreeXData(data, data.Where(a => a.Id == structureObjectId));
            return xx;
        }

        internal static IEnumerable<XElement> GetStructureObjectsSubTreeXData(ListTreeViewData treeViewData, IEnumerable<ITreeViewData> items)
        {
            // Only TVDStructureObject items are yielded or descended into, so for structure →
            // measurement → structure the inner structure is never reached.
            foreach (var item in items.OfType<TVDStructureObject>())
            {
                yield return item.ToXML();
                // Output is pre-order: each parent's XML comes before that of its descendants, and
                // each level re-scans the full list.
                foreach (var element in GetStructureObjectsSubTreeXData(treeViewData, treeViewData.Where(a => a.ParentID == item.Id)))
                {
                    yield return element;
                }
            }
        }


        public static IEnumerable<XElement> GetMeasurementSubTreeXData(this ListTreeViewData data, String structureObjectId)
        {
            var xx = GetMeasurementSubTreeXData(data, data.Where(a => a.Id == structureObjectId));
            return xx;
        }
        internal static IEnumerable<XElement> GetMeasurementSubTreeXData(ListTreeViewData treeViewData, IEnumerable<ITreeViewData> items)
        {
            foreach (var item in items)
            {
                // Items of other types are not yielded, but their children are still visited.
                if (item is TVDMeasurementWithUserData)
                {
                    yield return item.ToXML();
                }
                foreach (var element in GetMeasurementSubTreeXData(treeViewData, treeViewData.Where(a => a.ParentID == item.Id)))
                {
                    yield return element;
                }
            }

        }

    }
}
