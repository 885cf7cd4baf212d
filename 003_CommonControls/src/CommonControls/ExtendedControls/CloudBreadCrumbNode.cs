/*
 * Breadcrumb node that carries a file-system item next to the caption, value and
 * populate-on-demand flag that the constructor passes to the base node.
 */
using System;
using DevExpress.XtraEditors;
using Manager.Database.FileSystemItem;

namespace CommonControls.ExtendedControls
{
    public class CloudBreadCrumbNode : BreadCrumbNode
    {
        public IFileSystemItem FileSystemItem { get; set; }

        public CloudBreadCrumbNode(String caption, Object value, Boolean populateOnDemand, IFileSystemItem fileSystemItem) : base(caption, value, populateOnDemand)
        {
            this.FileSystemItem = fileSystemItem;
        }
    }
}
