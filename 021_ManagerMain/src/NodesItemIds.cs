/*
 * Plain data records that pair an id with a node name and a node Type, plus a list type to hold
 * them; no validation or behavior is attached.
 */
using System;
using System.Collections.Generic;

namespace Manager.Main
{
    /// <summary>
    /// Adds nothing to List&lt;NodesItemId&gt; except a name of its own.
    /// </summary>
    public class NodesItemIds : List<NodesItemId>
    {
    }

    public class NodesItemId
    {

        #region Member data
        private string id;
        private string nodeName;
        private Type nodeType;
        #endregion

        #region  Properties  ////////////////////////////////////////////////////////////////////////////////
        public string Id
        {
            get { return id; }
            set { id = value; }
        }
        public string NodeName
        {
            get { return nodeName; }
            set { nodeName = value; }
        }
        public Type NodeType
        {
            get { return nodeType; }
            set { nodeType = value; }
        }
        #endregion
    }
}
