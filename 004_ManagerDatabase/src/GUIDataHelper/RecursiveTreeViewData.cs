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
        /// The collection's report filter takes the node in (set when the collection is built).
        /// </summary>
        public bool VisibleInReport { get; set; } = true;

        /// <summary>
        /// The node and its parents, up to the root.
        /// </summary>
        public IEnumerable<RecursiveTreeViewData> ThisAndParents
        {
            get
            {
                for (var node = this; node != null; node = node.Parent)
                {
                    yield return node;
                }
            }
        }

        /// <summary>
        /// All nodes below this one, each followed by its subtree.
        /// </summary>
        public IEnumerable<RecursiveTreeViewData> GetAllDescendants()
        {
            foreach (var child in Children)
            {
                yield return child;
                foreach (var descendant in child.GetAllDescendants())
                {
                    yield return descendant;
                }
            }
        }

        /// <summary>
        /// The nodes of the children (all are shown in a report).
        /// </summary>
        public List<ITreeViewData> TvdVisibleChildren => Children.Select(x => x.iTVD).ToList();

        /// <summary>
        /// The children that are structure objects.
        /// </summary>
        public IEnumerable<RecursiveTreeViewData> StructureObjectChildren => Children.Where(x => x.iTVD is TVDStructureObject);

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
