using System.Collections.Generic;
using System.Linq;
using Manager.Database.Interfaces;

namespace Manager.Database.GUIDataHelper
{
    /// <summary>
    /// A node of the project tree with its parent and children, built from the flat list.
    /// </summary>
    public class RecursiveTreeViewData
    {
        public RecursiveTreeViewData()
        {
        }

        public RecursiveTreeViewData(ITreeViewData data, RecursiveTreeViewData parent)
        {
            iTVD = data;
            Parent = parent;
        }

        public ITreeViewData iTVD { get; set; }

        public RecursiveTreeViewData Parent { get; set; }

        public List<RecursiveTreeViewData> Children { get; } = new List<RecursiveTreeViewData>();

        public string Id => iTVD?.Id;

        /// <summary>
        /// The nodes of the children (all are shown in a report).
        /// </summary>
        public List<ITreeViewData> TvdVisibleChildren => Children.Select(x => x.iTVD).ToList();

        /// <summary>
        /// The roots of the list (nodes whose parent is not in it), each with its subtree.
        /// </summary>
        public List<RecursiveTreeViewData> FlatObjectsToRecursiveParentObjects(IEnumerable<ITreeViewData> list)
        {
            var nodes = list.ToList();
            var byParent = nodes.ToLookup(a => a.ParentID);
            var ids = new HashSet<string>(nodes.Select(a => a.Id));
            return nodes.Where(a => a.ParentID == null || !ids.Contains(a.ParentID)).Select(a => Build(a, null, byParent)).ToList();
        }

        private static RecursiveTreeViewData Build(ITreeViewData data, RecursiveTreeViewData parent, ILookup<string, ITreeViewData> byParent)
        {
            var node = new RecursiveTreeViewData(data, parent);
            node.Children.AddRange(byParent[data.Id].Select(a => Build(a, node, byParent)));
            return node;
        }
    }
}
