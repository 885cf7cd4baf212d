using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Manager.DevHelper.AdvancedGUI
{
    /// <summary>
    /// The grid of a report page's table (the page shows a fixed number of rows; its view turns the scroll bars off).
    /// </summary>
    public class NoScrollGridControl : GridControl
    {
    }

    /// <summary>
    /// The view of a NoScrollGridControl.
    /// </summary>
    public class NoScrollGridView : GridView
    {
    }
}
