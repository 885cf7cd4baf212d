/*
 * Shows the streams of a graph as a read-only grid of strings instead of a chart. The first
 * LoadStream call creates the grid and the argument column from that stream's first axis. Every
 * call then appends one column for each remaining axis of the stream. All streams share one
 * DataTable and are lined up by row index, not by argument value, so the k-th value of each stream
 * lands in row k. Values are formatted with the current culture.
 */
using System;
using System.Data;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using InterLayer.Measurements.DataSets.Graphs;
using Manager.Database.Graphs;
using Manager.Util;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    ///     GraphCreator, that displays the graph data in a table.
    /// </summary>
    public class TableCreator : IGraphCreator
    {
        /// <summary>
        ///     Detects redundant calls
        /// </summary>
        private bool disposedValue;

        /// <summary>
        /// Stays null until the first LoadStream call, so its null state is what marks a stream as
        /// the first one.
        /// </summary>
        public Control GraphControl { get; set; }

        public Graph GraphData { get; private set; }

        /// <summary>
        /// Shared by all loaded streams: column 0 holds the arguments, and each stream adds its own
        /// columns to the right.
        /// </summary>
        private DataTable table = new DataTable();

        public TableCreator(Graph _graph)
        {
            GraphData = _graph;
        }

        public void LoadStream(int i)
        {
            // Only the first stream adds the argument column and creates the rows; later streams
            // add rows when they have more values.
            if (this.GraphControl == null)
            {
                this.GraphControl = this.CreateGridControl();
                this.addFirstColumn(this.GraphData.GraphStreams[i]);
            }

            // Start index 1 skips each stream's argument axis, whose values only go into column 0.
            this.addNewColumns(this.GraphData.GraphStreams[i], 1);
            (this.GraphControl as GridControl).DataSource = this.table;
        }

        private void addNewColumns(GStream stream, int startStreamColumnIndex)
        {
            for (int j = startStreamColumnIndex; j < stream.StreamDefinition.StreamAxes.Count; j++)
            {
                string colname = GraphCreatorHelper.GetAxisTitle(stream.StreamDefinition.StreamAxes[j], null, true);
                // The caption keeps the plain title, so numbered duplicates look alike in the
                // header. For example, a second and third "Voltage" column are named "Voltage (2)"
                // and "Voltage (3)", but both show "Voltage".
                string caption = colname;
                // A second column with the same title would make Columns.Add throw, so the name gets a
                // number.
                for (int n = 2; this.table.Columns.Contains(colname); n++)
                {
                    colname = caption + " (" + n + ")";
                }
                this.table.Columns.Add(new DataColumn(colname, typeof(string)));

                // An empty expression leaves the column a plain value column rather than a
                // computed one.
                this.table.Columns[colname].Expression = "";

                this.table.Columns[colname].Caption = caption;

                // A stream with null Values adds an empty column, and rows past this stream's last
                // value keep this column empty.
                for (int k = 0; stream.Values != null && k < stream.Values.Count; k++)
                {
                    if (k >= this.table.Rows.Count)
                    {
                        // A row this stream adds takes its argument from the stream's own first axis.
                        DataRow row = this.table.NewRow();
                        row[0] = (stream.Values[k].GetValue(0) as StoredValue)?.ToString(CultureInfo.CurrentCulture, true);
                        this.table.Rows.Add(row);
                    }

                    // Rows are matched by index only, so row k gets this stream's k-th value even
                    // if its argument differs from the one in column 0.
                    this.table.Rows[k][colname] = (stream.Values[k].GetValue(j) as StoredValue)?.ToString(CultureInfo.CurrentCulture, true);
                }
            }
        }

        /// <summary>
        /// The column name is the raw axis name while its caption is the formatted title; columns
        /// from addNewColumns use the title as their name instead.
        /// </summary>
        private void addFirstColumn(GStream stream)
        {
            var header = stream.StreamDefinition.StreamAxes[0].Name;
            this.table.Columns.Add(new DataColumn(header, typeof(string)));

            this.table.Columns[header].Expression = "";
            this.table.Columns[header].Caption = GraphCreatorHelper.GetAxisTitle(stream.StreamDefinition.StreamAxes[0], null, true);

            if (stream.Values != null)
            {
                for (int i = 0; i < stream.Values.Count; i++)
                {
                    DataRow row = this.table.NewRow();

                    row[header] = (stream.Values[i].GetValue(0) as StoredValue).ToString(CultureInfo.CurrentCulture, true);

                    this.table.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Builds a grid that fills its parent, with adding, deleting, editing, sorting, grouping,
        /// filtering, column moving and menus all turned off, so the table can only be viewed.
        /// </summary>
        private GridControl CreateGridControl()
        {
            var control = new GridControl();
            var view = new GridView();
            control.MainView = view;
            control.MenuManager = null;
            control.Name = "gridControl1";
            control.ViewCollection.AddRange(new BaseView[] { view });

            view.GridControl = control;
            view.Name = "gridView1";
            view.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            view.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            view.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.False;
            view.OptionsBehavior.Editable = false;
            view.OptionsBehavior.ReadOnly = true;
            view.OptionsCustomization.AllowColumnMoving = false;
            view.OptionsCustomization.AllowFilter = false;
            view.OptionsCustomization.AllowGroup = false;
            view.OptionsCustomization.AllowQuickHideColumns = false;
            view.OptionsCustomization.AllowSort = false;
            view.OptionsFilter.AllowFilterEditor = false;
            view.OptionsFind.AllowFindPanel = false;
            view.OptionsMenu.EnableColumnMenu = false;
            view.OptionsMenu.EnableFooterMenu = false;
            view.OptionsMenu.EnableGroupPanelMenu = false;
            view.OptionsMenu.ShowAddNewSummaryItem = DevExpress.Utils.DefaultBoolean.False;
            view.OptionsPrint.AllowCancelPrintExport = false;
            view.OptionsView.ShowDetailButtons = false;
            view.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            view.OptionsView.ShowGroupPanel = false;
            control.Dock = DockStyle.Fill;
            return control;
        }

        #region IDisposable Support

        /// <summary>
        /// Only sets the flag; the table and the grid control are not released here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                disposedValue = true;
            }
        }

        // This code added to correctly implement the disposable pattern.
        public void Dispose()
        {
            Dispose(true);
        }

        #endregion IDisposable Support
    }
}
