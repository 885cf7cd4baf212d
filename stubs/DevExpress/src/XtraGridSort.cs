// Stand-in for the DevExpress.XtraGrid parts of custom column sorting (DevExpress WinForms): a grid column's field, the
// sort event's arguments, and a grid view's rows by handle (the rows as the grid control shows them).
using System;
using System.Collections;
using System.Windows.Forms;

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public string FieldName { get; set; }
        public string Name { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    using DevExpress.XtraGrid.Columns;

    public class CustomColumnSortEventArgs : EventArgs
    {
        public CustomColumnSortEventArgs(GridColumn column, int listSourceRowIndex1, int listSourceRowIndex2)
        {
            Column = column;
            ListSourceRowIndex1 = listSourceRowIndex1;
            ListSourceRowIndex2 = listSourceRowIndex2;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex1 { get; }
        public int ListSourceRowIndex2 { get; }
        public int Result { get; set; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public static class GridViewRows
    {
        /// <summary>
        /// The data item shown in the row; null for no such row.
        /// </summary>
        public static object GetRow(this GridView view, int rowHandle)
        {
            DataGridView grid = view.GridControl;
            return grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count ? grid.Rows[rowHandle].DataBoundItem : null;
        }

        /// <summary>
        /// The row that shows the data source's item at the index; -1 when none does.
        /// </summary>
        public static int GetRowHandle(this GridView view, int listSourceRowIndex)
        {
            DataGridView grid = view.GridControl;
            IList list = grid?.DataSource as IList;
            if (list == null || listSourceRowIndex < 0 || listSourceRowIndex >= list.Count)
            {
                return -1;
            }

            object item = list[listSourceRowIndex];
            for (int i = 0; i < grid.Rows.Count; i++)
            {
                if (Equals(grid.Rows[i].DataBoundItem, item))
                {
                    return i;
                }
            }

            return -1;
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    // Stand-in: the code imports this namespace but uses none of its members.
    internal static class NamespaceMarker
    {
    }
}

namespace DevExpress.XtraGrid.Views.Layout.ViewInfo
{
    // Stand-in: the code imports this namespace but uses none of its members.
    internal static class NamespaceMarker
    {
    }
}
