/*
 * A DevExpress breadcrumb node that also carries the cloud file-system item it stands for, next to
 * the caption, value and on-demand flag passed to its base.
 */
using DevExpress.XtraEditors;
using Manager.Database.FileSystemItem;

namespace CommonControls.Forms.WinExplorer
{
    public class CloudBreadCrumbNode : BreadCrumbNode
    {
        public IFileSystemItem FileSystemItem { get; set; }
        public CloudBreadCrumbNode(string caption, string value, bool populateOnDemand, IFileSystemItem item)
            : base(caption, value, populateOnDemand)
        {
            FileSystemItem = item;
        }
    }
}
