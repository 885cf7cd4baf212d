using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

namespace Reports.Components
{
    /// <summary>
    /// A row of a report grid's detail level kept apart from the grid's data: the appliance or measurement it
    /// belongs to, the relation it is listed under, and the row itself (edits in the grid are copied into it).
    /// </summary>
    public class DataRowDataKeeper
    {
        public string ApplianceId { get; set; }

        public string MeasurementId { get; set; }

        public string RelationName { get; set; }

        public System.Data.DataRow Row { get; set; }
    }

    /// <summary>
    /// Shows a grid row's values in a template control (its child controls, each naming its column in its Tag) when
    /// the row is clicked, and writes the template's edits back into the row when a child control is left. The
    /// derived class says how a value is read from and written to a row (GetText, SetText).
    /// </summary>
    public abstract class CellRenderer<T> : IDisposable where T : Control
    {
        private GridView gridView;
        private object shownRow;

        public string RelationName { get; set; }

        public T Template { get; set; }

        public List<DataRowDataKeeper> DataKeeper { get; set; }

        public CellEditor<T> Editor { get; set; }

        public List<CellRenderer<T>> ChildRenderers { get; } = new List<CellRenderer<T>>();

        public GridView GridView
        {
            get => gridView;
            set
            {
                if (gridView != null)
                {
                    gridView.RowClick -= OnRowClick;
                }
                gridView = value;
                if (gridView != null)
                {
                    gridView.RowClick += OnRowClick;
                }
            }
        }

        protected abstract string GetText(object rowData, Control cellTemplate);

        protected abstract void SetText(object rowData, Control cellTemplate);

        private void OnRowClick(object sender, RowClickEventArgs e)
        {
            if (Template == null)
            {
                return;
            }
            shownRow = gridView.GetRow(e.RowHandle);
            foreach (Control control in Template.Controls)
            {
                if (control.Tag != null)
                {
                    control.Text = GetText(shownRow, control);
                    control.Leave -= OnTemplateLeave;
                    control.Leave += OnTemplateLeave;
                }
            }
        }

        private void OnTemplateLeave(object sender, EventArgs e)
        {
            if (shownRow != null)
            {
                SetText(shownRow, (Control)sender);
            }
        }

        public void Dispose()
        {
            GridView = null;
            foreach (var child in ChildRenderers)
            {
                child.Dispose();
            }
        }
    }

    /// <summary>
    /// Picks for a row of a grid view the template it is shown with (e.g. the header of a group); a row without one
    /// keeps the grid's own look. A row with a template shows the template's texts in its first cell.
    /// </summary>
    public class GroupRenderer<T> : IDisposable where T : Control
    {
        private GridView gridView;

        public List<DataRowDataKeeper> DataKeeper { get; set; }

        public Func<object, T> TemplateSelector { get; set; }

        public GridView GridView
        {
            get => gridView;
            set
            {
                if (gridView != null)
                {
                    gridView.CustomDrawCell -= OnCustomDrawCell;
                }
                gridView = value;
                if (gridView != null)
                {
                    gridView.CustomDrawCell += OnCustomDrawCell;
                }
            }
        }

        private void OnCustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            var template = TemplateSelector?.Invoke(gridView.GetRow(e.RowHandle));
            if (template != null && gridView.Columns.IndexOf(e.Column) <= 0)
            {
                e.DisplayText = string.Join("   ", template.Controls.Cast<Control>().OrderBy(x => x.Left).Select(x => x.Text));
            }
        }

        public void Dispose()
        {
            GridView = null;
        }
    }

    /// <summary>
    /// The editor of a grid cell: the popup container whose controls edit the row's values.
    /// </summary>
    public class CellEditor<T> where T : Control
    {
        private readonly T popupContainer;

        public CellEditor(T popupContainer)
        {
            this.popupContainer = popupContainer;
        }
    }
}
