using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace Manager.DevHelper.AdvancedGUI
{
    /// <summary>
    /// A grid that shows its rows without scroll bars (a report page's table shows a fixed number of rows).
    /// </summary>
    public class NoScrollGridControl : GridControl
    {
        public NoScrollGridControl()
        {
            ScrollBars = System.Windows.Forms.ScrollBars.None;
        }
    }

    /// <summary>
    /// The view of a NoScrollGridControl.
    /// </summary>
    public class NoScrollGridView : GridView
    {
    }
}
