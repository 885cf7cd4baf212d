using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Manager.ExtendedControls
{
    /// <summary>
    /// A grid grouped by its items' groups: a group without items has no row (the grid lists item rows only).
    /// </summary>
    public class NoEmptyGroupsGridControl : GridControl
    {
    }

    public class NoEmptyGroupsGridView : GridView
    {
    }
}
