using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using InterLayer.BaseClasses.Regions;
using InterLayer.InterLayer;
using Manager.AppUtility;

namespace Manager.Controls
{
    /// <summary>
    /// The scopes to work in: the visible regions of the definitions with their visible child regions. Commit makes
    /// the focused one the default scope (a region with child regions gives its first child region).
    /// </summary>
    public class TreeListScopes : TreeList
    {
        public event EventHandler FocusedNodeChanged;

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Nodes.Count > 0 || IntLayer.DbRegions == null)
            {
                return;
            }

            foreach (DataBaseRegion region in IntLayer.DbRegions.Where(x => x.IsVisible))
            {
                TreeNode node = Nodes.Add(region.Caption);
                node.Tag = region;
                foreach (DataBaseRegion child in region.ChildRegions.Where(y => y.IsVisible))
                {
                    node.Nodes.Add(child.Caption).Tag = child;
                }
            }

            ExpandAll();
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            FocusedNodeChanged?.Invoke(this, EventArgs.Empty);
        }

        public void Commit()
        {
            ApplicationSettings.SetDefaultScope(FocusedValue as DataBaseRegion);
        }
    }
}
