/*
 * Dialog contract for creating a new item: a presenter is attached through a property, and the
 * dialog opens modal either at its default place or at a given point.
 */
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using Manager.Cloud;
using Manager.Database.FileSystemItem;
using Manager.Util;

namespace CommonControls.Forms.WinExplorer
{
    public interface INewItemView
    {
        NewItemPresenter Presenter { get; set; }
        DialogResult ShowDialog();
        DialogResult ShowDialog(Point location);
    }
}
