// Stand-in for the parts of the DevExpress.XtraGrid (DevExpress WinForms) that an equipment report page's master-detail
// banded grid names: bands and banded columns, the master-row events (relation name and count, child list, empty),
// row indicator and row style drawing, and the print events, on the master-detail grid of XtraGridMasterDetail.cs.
// The print events are raised by no printing here (the grid's export reads its rows, see Manager.DevHelper.PrintHelper).
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.Drawing.Native
{
    public static class RectangleExtensions
    {
        public static Point Center(this Rectangle rectangle) => new Point(rectangle.Left + rectangle.Width / 2, rectangle.Top + rectangle.Height / 2);
    }
}

namespace DevExpress.XtraGrid
{
    public partial class GridControl
    {
        /// <summary>
        /// Details are shown only for the levels of the level tree.
        /// </summary>
        public bool ShowOnlyPredefinedDetails { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void RowObjectCustomDrawEventHandler(object sender, RowObjectCustomDrawEventArgs e);

    public class RowObjectCustomDrawEventArgs : EventArgs
    {
        public int RowHandle { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void BeforePrintRowEventHandler(object sender, DevExpress.XtraGrid.Views.Printing.CancelPrintRowEventArgs e);

    public delegate void AfterPrintRowEventHandler(object sender, DevExpress.XtraGrid.Views.Printing.PrintRowEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Printing
{
    public class PrintRowEventArgs : EventArgs
    {
        public PrintRowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public class CancelPrintRowEventArgs : PrintRowEventArgs
    {
        public CancelPrintRowEventArgs(int rowHandle) : base(rowHandle)
        {
        }

        public bool Cancel { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DetailExpandButtonMode
    {
        Default,
        AlwaysEnabled,
        CheckDefaultDetail,
        CheckAllDetails
    }

    public enum DetailMode
    {
        Default,
        Classic,
        Embedded
    }

    public enum EditFormModifiedAction
    {
        Default,
        Nothing,
        Save,
        Cancel
    }

    public partial class GridOptionsDetail
    {
        public DetailExpandButtonMode SmartDetailExpandButtonMode { get; set; }
        public DetailMode DetailMode { get; set; }
    }

    public class GridOptionsEditForm
    {
        public EditFormModifiedAction ActionOnModifiedRowChange { get; set; }
    }

    public partial class GridOptionsSelection
    {
        public bool UseIndicatorForSelection { get; set; } = true;
    }

    public partial class GridOptionsPrint
    {
        public bool ExpandAllDetails { get; set; }
        public bool PrintDetails { get; set; }
        public bool PrintFooter { get; set; } = true;
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
    }

    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class MasterRowGetRelationNameEventArgs : EventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string relationName)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
            RelationName = relationName;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public string RelationName { get; set; }
    }

    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetChildListEventArgs : EventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public IList ChildList { get; set; }
    }

    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public class MasterRowEmptyEventArgs : EventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex)
        {
            RowHandle = rowHandle;
            RelationIndex = relationIndex;
        }

        public int RowHandle { get; }
        public int RelationIndex { get; }
        public bool IsEmpty { get; set; }
    }

    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
        public int RelationCount { get; set; }
    }

    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance)
        {
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
    }

    public class RowIndicatorInfo
    {
        public bool IsRowIndicator { get; set; }
    }

    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public RowIndicatorCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, AppearanceObject appearance)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Appearance = appearance;
        }

        public RowIndicatorInfo Info { get; } = new RowIndicatorInfo { IsRowIndicator = true };
        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public AppearanceObject Appearance { get; }
        public bool Handled { get; set; }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        /// <summary>
        /// The look of the column's cells (the font the report fits the texts with).
        /// </summary>
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>
        /// The editor the column's cells are edited with.
        /// </summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridView
    {
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridOptionsEditForm OptionsEditForm { get; } = new GridOptionsEditForm();
        public int DetailHeight { get; set; }
        public int LevelIndent { get; set; }
        public int HorzScrollStep { get; set; }
        public int RowSeparatorHeight { get; set; }

        // Raised by the real grid's detail and print machinery; the grids here show a data source's rows (a report
        // page lays its master and detail rows out in one table), so none of them is raised.
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event RowStyleEventHandler RowStyle;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event BeforePrintRowEventHandler BeforePrintRow;
        public event AfterPrintRowEventHandler AfterPrintRow;

        /// <summary>
        /// Only handles from 0 up to RowCount count as valid here. In DevExpress the negative
        /// handles of group rows are valid too.
        /// </summary>
        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        public System.Data.DataRow GetDataRow(int rowHandle) => (this.GetRow(rowHandle) as System.Data.DataRowView)?.Row;

        /// <summary>
        /// Only fields of a DataRow are read, so a grid bound to a list of plain objects gives null
        /// for every cell. DevExpress reads the value through the data source's property for any
        /// bound list.
        /// </summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetDataRow(rowHandle);
            return row != null && column?.FieldName != null && row.Table.Columns.Contains(column.FieldName) ? row[column.FieldName] : null;
        }

        /// <summary>
        /// The relation of the level the row's details are shown with.
        /// </summary>
        public string GetRelationName(int rowHandle, int relationIndex) => GridControl?.LevelTree.Nodes.ElementAtOrDefault(relationIndex)?.RelationName;

        public bool GetMasterRowExpanded(int rowHandle)
        {
            object row = this.GetRow(rowHandle);
            return row != null && expandedRows.Contains(row);
        }

        public void ExpandMasterRow(int rowHandle) => SetMasterRowExpanded(rowHandle, true);

        public void CollapseMasterRow(int rowHandle) => SetMasterRowExpanded(rowHandle, false);

        /// <summary>
        /// This selects the row even when multiple selection is off. In that case DevExpress's
        /// SelectRow does nothing.
        /// </summary>
        public void SelectRow(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle))
                GridControl.Rows[rowHandle].Selected = true;
        }

        public void InvalidateRow(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle))
                GridControl.InvalidateRow(rowHandle);
        }

        /// <summary>
        /// This repaints the whole row, while DevExpress repaints only the row's indicator cell.
        /// </summary>
        public void InvalidateRowIndicator(int rowHandle) => InvalidateRow(rowHandle);
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class GridBand
    {
        public string Caption { get; set; }
        public int VisibleIndex { get; set; }
        public int Width { get; set; }
        public string Name { get; set; }
    }

    public class BandedGridColumn : GridColumn
    {
    }

    /// <summary>
    /// This class derives straight from GridView and has no bands collection, and GridBand holds no
    /// columns, so bands here neither group nor place the columns. In DevExpress it derives from
    /// BandedGridView, whose bands hold its columns.
    /// </summary>
    public class AdvBandedGridView : GridView
    {
    }
}
