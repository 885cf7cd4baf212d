// Stand-in for DevExpress.XtraTreeList (DevExpress WinForms): TreeList as a WinForms tree view whose focused value is
// the object the focused node holds (its Tag).
using System.Windows.Forms;

namespace DevExpress.XtraTreeList
{
    public partial class TreeList : TreeView
    {
        public TreeList()
        {
            HideSelection = false;
        }

        public object FocusedValue => SelectedNode?.Tag;
    }
}
