// Stand-in for DevExpress.XtraGrid (DevExpress WinForms): GridControl is a DataGridView that shows its data source with
// the columns' captions as headers; its main GridView's options say whether rows may be edited, added, deleted,
// sorted or moved.
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    public class ViewCollection : List<BaseView>
    {
    }

    public partial class GridControl : DataGridView
    {
        public GridControl()
        {
            RowHeadersVisible = false;
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        public BaseView MainView { get; set; }

        public object MenuManager { get; set; }

        public ViewCollection ViewCollection { get; } = new ViewCollection();

        public List<DevExpress.XtraEditors.Repository.RepositoryItem> RepositoryItems { get; } = new List<DevExpress.XtraEditors.Repository.RepositoryItem>();

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            // Headers from the table's captions first, so that a handler of the event can give its own.
            var table = DataSource as DataTable ?? (DataSource as DataView)?.Table;
            foreach (DataGridViewColumn column in Columns)
            {
                if (table != null && table.Columns.Contains(column.DataPropertyName))
                    column.HeaderText = table.Columns[column.DataPropertyName].Caption;
                if (MainView is GridView gridView && !gridView.OptionsCustomization.AllowSort)
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            base.OnDataBindingComplete(e);
            if (MainView is GridView view)
            {
                // With AllowAddRows left at Default, users may add rows here whenever the grid is
                // editable and unfiltered. In DevExpress the new-item row shows only when
                // OptionsView.NewItemRowPosition turns it on, and it is off by default.
                ReadOnly = view.OptionsBehavior.ReadOnly || !view.OptionsBehavior.Editable;
                // No new row on a filtered view: the row it adds would not pass the filter.
                AllowUserToAddRows = view.OptionsBehavior.AllowAddRows != DefaultBoolean.False && !ReadOnly && string.IsNullOrEmpty((DataSource as DataView)?.RowFilter);
                AllowUserToDeleteRows = view.OptionsBehavior.AllowDeleteRows != DefaultBoolean.False && !ReadOnly;
                AllowUserToOrderColumns = view.OptionsCustomization.AllowColumnMoving;
            }

            if (MainView is GridView filteringView)
            {
                filteringView.FilterRows(this);
            }
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ShowFilterPanelMode
    {
        Default,
        Never
    }

    public class RowFilterEventArgs : System.EventArgs
    {
        public RowFilterEventArgs(int listSourceRow, bool visible)
        {
            ListSourceRow = listSourceRow;
            Visible = visible;
        }

        public int ListSourceRow { get; }

        public bool Visible { get; set; }

        public bool Handled { get; set; }
    }

    public delegate void RowFilterEventHandler(object sender, RowFilterEventArgs e);

    public partial class BaseView : System.ComponentModel.ISupportInitialize
    {
        public string Name { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior
    {
        public DefaultBoolean AllowAddRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowDeleteRows { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean AllowFixedGroups { get; set; } = DefaultBoolean.Default;
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowPixelScrolling { get; set; } = DefaultBoolean.Default;
    }

    public class GridOptionsCustomization
    {
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public DefaultBoolean ShowAddNewSummaryItem { get; set; } = DefaultBoolean.Default;
    }

    public partial class GridOptionsPrint
    {
        public bool AllowCancelPrintExport { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowDetailButtons { get; set; } = true;
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public bool ColumnAutoWidth { get; set; } = true;
        public int BestFitMaxRowCount { get; set; } = -1;
    }

    public partial class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class GridOptionsNavigation
    {
        public bool UseTabKey { get; set; } = true;
    }

    public partial class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
    }

    /// <summary>
    /// The options of a grid's rows and columns; the GridControl whose main view it is applies them.
    /// </summary>
    public partial class GridView : BaseView
    {
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollStyleFlags ScrollStyle { get; set; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsDetail OptionsDetail { get; } = new GridOptionsDetail();
        public GridOptionsNavigation OptionsNavigation { get; } = new GridOptionsNavigation();

        /// <summary>
        /// Height of a data row in pixels (-1: automatic).
        /// </summary>
        public int RowHeight { get; set; } = -1;

        public object GetRow(int rowHandle) => GridViewRows.GetRow(this, rowHandle);

        /// <summary>
        /// Asked for each row of the data source when the grid is bound: a handler that sets Handled decides whether
        /// the row is shown.
        /// </summary>
        public event RowFilterEventHandler CustomRowFilter;

        /// <summary>
        /// Rows are filtered only when binding completes, so a changed answer from a handler shows
        /// only after the data source is bound again. In DevExpress, RefreshData raises
        /// CustomRowFilter anew.
        /// </summary>
        internal void FilterRows(DataGridView grid)
        {
            if (CustomRowFilter == null)
            {
                return;
            }
            grid.CurrentCell = null;
            var shown = new Dictionary<DataGridViewRow, bool>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow)
                {
                    continue;
                }
                // A row shown through a view of a table is counted by its place in the table, as the pages count it.
                int source = grid.DataSource is DataView view && row.DataBoundItem is DataRowView item ? view.Table.Rows.IndexOf(item.Row) : row.Index;
                var args = new RowFilterEventArgs(source, row.Visible);
                CustomRowFilter(this, args);
                if (args.Handled)
                {
                    shown[row] = args.Visible;
                }
            }
            // The row at the binding's position cannot be hidden: the position goes to the first row shown (with none
            // shown, that row stays).
            int position = -1;
            if (grid.DataSource != null && grid.BindingContext != null)
            {
                var currency = grid.BindingContext[grid.DataSource, grid.DataMember];
                DataGridViewRow first = shown.Where(x => x.Value).Select(x => x.Key).OrderBy(x => x.Index).FirstOrDefault();
                if (first != null)
                {
                    currency.Position = first.Index;
                }
                position = currency.Position;
            }
            // DevExpress hides every row the handler rejects. Here, a rejected row at the
            // binding's position stays visible when the handler shows no row.
            foreach (var row in shown.Where(x => x.Value || x.Key.Index != position))
            {
                row.Key.Visible = row.Value;
            }
        }
    }
}
