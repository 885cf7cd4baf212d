using System.Collections.Generic;

namespace InterLayer.Core
{
    /// <summary>
    /// A node of the tree a definition list shows itself as; Tag holds the entity.
    /// </summary>
    public class CTreeNode
    {
        public CTreeNode(string text)
        {
            Text = text;
        }

        public string Text { get; set; }

        public object Tag { get; set; }

        public string NodeKey { get; set; }

        public List<CTreeNode> Nodes { get; } = new List<CTreeNode>();
    }

    /// <summary>
    /// Which related rows a database row of an entity arrives with.
    /// </summary>
    public enum OnInitFinishedParameterEnum
    {
        Values,
        Formulas
    }
}
