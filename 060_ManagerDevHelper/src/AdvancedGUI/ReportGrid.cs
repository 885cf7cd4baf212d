using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Manager.DevHelper.AdvancedGUI
{
    /// <summary>
    /// The grid a report page shows its table in.
    /// </summary>
    public class ReportGridControl : GridControl
    {
    }

    /// <summary>
    /// The view of a report page's grid.
    /// </summary>
    public class ReportGridView : GridView
    {
    }
}
