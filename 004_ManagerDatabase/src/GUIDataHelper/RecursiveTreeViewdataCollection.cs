using System;
using System.Collections.Generic;
using System.Linq;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// A project's nodes as a tree, for reports: List holds every node (roots first, each followed by its subtree).
    /// </summary>
    public class RecursiveTreeViewdataCollection : IDisposable
    {
        public RecursiveTreeViewdataCollection(IEnumerable<ITreeViewData> nodes, Predicate<ITreeViewData> reportFilter = null)
        {
            ReportFilter = reportFilter;
            foreach (var root in new RecursiveTreeViewData().FlatObjectsToRecursiveParentObjects(nodes))
            {
                AddWithDescendants(root);
            }
        }

        public List<RecursiveTreeViewData> List { get; } = new List<RecursiveTreeViewData>();

        /// <summary>
        /// Which nodes a report takes in; null takes all.
        /// </summary>
        public Predicate<ITreeViewData> ReportFilter { get; }

        public RecursiveTreeViewData FindById(string id)
        {
            return List.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Lets the nodes go.
        /// </summary>
        public void Dispose()
        {
            List.Clear();
        }

        private void AddWithDescendants(RecursiveTreeViewData node)
        {
            node.VisibleInReport = ReportFilter == null || ReportFilter(node.iTVD);
            List.Add(node);
            foreach (var child in node.Children)
            {
                AddWithDescendants(child);
            }
        }
    }
}
