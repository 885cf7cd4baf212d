// Stand-in for the DevExpress.XtraGrid master-detail grid (DevExpress WinForms): a grid view's columns, hit test,
// focused row, custom cell drawing and mouse events on the DataGridView of its GridControl; a level tree whose
// detail views (one per master row, made from the level's template view, raising the template's events) show the
// rows of the master row's relation in a grid below the master rows; the view info that measures a view's height.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }
        public BaseView LevelTemplate { get; set; }
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : List<GridLevelNode>
    {
    }

    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public partial class GridControl
    {
        private object dataSource;
        private BaseView focusedView;
        private Panel detailPanel;
        private ToolTip toolTip;
        private ToolTipController toolTipController;

        public GridLevelTree LevelTree { get; } = new GridLevelTree();

        /// <summary>
        /// Any enumerable: one that is no list is shown as a list of its items.
        /// </summary>
        public new object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                base.DataSource = value == null || value is IList || value is System.ComponentModel.IListSource ? value : ((IEnumerable)value).Cast<object>().ToList();
            }
        }

        public void RefreshDataSource()
        {
            DataSource = dataSource;
            base.Refresh();
        }

        /// <summary>
        /// A list that tells no changes is shown again; the shown detail grid is refreshed too.
        /// </summary>
        public override void Refresh()
        {
            if (dataSource is IList && !(dataSource is System.ComponentModel.IBindingList))
                RefreshDataSource();
            if (detailPanel != null && detailPanel.Controls.Count == 1)
                detailPanel.Controls[0].Refresh();
            base.Refresh();
        }

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout();
            Refresh();
        }

        /// <summary>
        /// The view the user last worked in: the main view or a detail view.
        /// </summary>
        public BaseView FocusedView
        {
            get => focusedView ?? MainView;
            set
            {
                BaseView previous = FocusedView;
                focusedView = value;
                if (previous != value)
                    FocusedViewChanged?.Invoke(this, new ViewFocusEventArgs(previous, value));
            }
        }

        public event ViewFocusEventHandler FocusedViewChanged;

        /// <summary>
        /// Asks the controller for the tool tip of the point under the mouse.
        /// </summary>
        public ToolTipController ToolTipController
        {
            get => toolTipController;
            set
            {
                toolTipController = value;
                toolTip = toolTip ?? new ToolTip();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (toolTipController == null)
                return;
            var args = new ToolTipControllerGetActiveObjectInfoEventArgs(this, e.Location);
            toolTipController.RaiseGetActiveObjectInfo(this, args);
            string text = args.Info?.Text;
            if (toolTip.GetToolTip(this) != (text ?? string.Empty))
                toolTip.SetToolTip(this, text);
        }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            FocusedView = MainView;
        }

        /// <summary>
        /// Shows the detail grid of an expanded master row below the master rows.
        /// </summary>
        internal void ShowDetail(GridControl detailGrid)
        {
            if (detailGrid == null)
            {
                detailPanel?.Controls.Clear();
                return;
            }
            if (detailPanel == null)
            {
                detailPanel = new Panel { Height = 150 };
                Controls.Add(detailPanel);
                PlaceDetail();
            }
            if (detailPanel.Controls.Count == 1 && detailPanel.Controls[0] == detailGrid)
                return;
            detailPanel.Controls.Clear();
            detailGrid.Dock = DockStyle.Fill;
            detailPanel.Controls.Add(detailGrid);
        }

        internal int DetailHeight => detailPanel?.Height ?? 0;

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceDetail();
        }

        // The detail grid takes the bottom of the client area, the width of the grid.
        private void PlaceDetail()
        {
            detailPanel?.SetBounds(0, Math.Max(0, ClientSize.Height - detailPanel.Height), ClientSize.Width, detailPanel.Height);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public partial class GridColumn
    {
        public string Caption { get; set; }

        private bool visible = true;

        internal event EventHandler VisibleChanged;

        /// <summary>
        /// Whether the column shows; a grid already showing the column follows later changes.
        /// </summary>
        public bool Visible
        {
            get => visible;
            set { visible = value; VisibleChanged?.Invoke(this, EventArgs.Empty); }
        }

        public int VisibleIndex { get; set; }
        public int Width { get; set; } = 75;
        public int GroupIndex { get; set; } = -1;

        public override string ToString() => Caption ?? Name;
    }

    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, DevExpress.Data.ColumnSortOrder sortOrder)
        {
            Column = column;
            SortOrder = sortOrder;
        }

        public GridColumn Column { get; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; }
    }

    public class GridColumnCollection : List<GridColumn>
    {
        /// <summary>
        /// Looks a column up by its Name in this stub, whereas the DevExpress indexer finds a
        /// column by its field name.
        /// </summary>
        public GridColumn this[string name] => this.FirstOrDefault(x => x.Name == name);
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void ViewFocusEventHandler(object sender, ViewFocusEventArgs e);

    public class ViewFocusEventArgs : EventArgs
    {
        public ViewFocusEventArgs(BaseView previousView, BaseView view)
        {
            PreviousView = previousView;
            View = view;
        }

        public BaseView PreviousView { get; }
        public BaseView View { get; }
    }

    public partial class BaseView
    {
        public GridControl GridControl { get; set; }

        public BaseHitInfo CalcHitInfo(Point point) => CalcHitInfoCore(point);

        public virtual BaseViewInfo GetViewInfo() => null;

        protected virtual BaseHitInfo CalcHitInfoCore(Point point) => null;
    }

    /// <summary>
    /// What a view measures of itself.
    /// </summary>
    public abstract class BaseViewInfo
    {
        public abstract int CalcRealViewHeight(Rectangle bounds, bool includeDetails);
    }

    public class BaseHitInfo
    {
    }

    public delegate void RowEventHandler(object sender, RowEventArgs e);

    public class RowEventArgs : EventArgs
    {
        public RowEventArgs(int rowHandle)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, GridColumn column, int rowHandle, string displayText)
        {
            Cache = cache;
            Bounds = bounds;
            Column = column;
            RowHandle = rowHandle;
            DisplayText = displayText;
        }

        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDrawEventHandler(object sender, CustomDrawEventArgs e);

    public class CustomDrawEventArgs : EventArgs
    {
        private readonly Action defaultDraw;

        public CustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance, Action defaultDraw)
        {
            Cache = cache;
            Bounds = bounds;
            Appearance = appearance;
            this.defaultDraw = defaultDraw;
        }

        public GraphicsCache Cache { get; }
        public Rectangle Bounds { get; }
        public AppearanceObject Appearance { get; }

        public void DefaultDraw() => defaultDraw?.Invoke();
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public delegate void RowClickEventHandler(object sender, RowClickEventArgs e);

    public class RowClickEventArgs : MouseEventArgs
    {
        public RowClickEventArgs(MouseEventArgs e, int rowHandle) : base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
        {
            RowHandle = rowHandle;
        }

        public int RowHandle { get; }

        public bool Handled { get; set; }
    }

    public class RowCellClickEventArgs : RowClickEventArgs
    {
        public RowCellClickEventArgs(DXMouseEventArgs e, int rowHandle, GridColumn column) : base(e, rowHandle)
        {
            Column = column;
        }

        public GridColumn Column { get; }
    }

    public delegate void DragObjectStartEventHandler(object sender, DragObjectStartEventArgs e);

    public class DragObjectStartEventArgs : EventArgs
    {
    }

    public partial class GridView
    {
        private readonly Dictionary<object, GridView> detailViews = new Dictionary<object, GridView>();
        private readonly HashSet<object> expandedRows = new HashSet<object>();
        private GridView template;
        private bool wired;

        public GridColumnCollection Columns { get; } = new GridColumnCollection();

        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseWheel;
        public event EventHandler DoubleClick;
        public event EventHandler RowCountChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event RowClickEventHandler RowClick;
        public event KeyEventHandler KeyDown;
        public event RowEventHandler GroupRowExpanded;
        public event RowEventHandler GroupRowCollapsed;

        /// <summary>
        /// The grid lists item rows only: no row is a group row, none is collapsed or expanded.
        /// </summary>
        public bool IsGroupRow(int rowHandle) => false;

        public bool IsFirstRow => FocusedRowHandle == 0;

        public bool IsLastVisibleRow => FocusedRowHandle == RowCount - 1;

        public void MoveFirst() => FocusedRowHandle = 0;

        public void MoveLastVisible() => FocusedRowHandle = RowCount - 1;

        public int GroupRowHeight { get; set; }

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        /// <summary>
        /// The columns the rows are sorted by (the rows keep the order of the data source).
        /// </summary>
        public List<GridColumnSortInfo> SortInfo { get; } = new List<GridColumnSortInfo>();
        public event CustomDrawEventHandler CustomDrawEmptyForeground;

        public int RowCount => GridControl?.Rows.Count ?? 0;

        public int FocusedRowHandle
        {
            get => GridControl?.CurrentCell?.RowIndex ?? -1;
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.Rows.Count)
                    GridControl.CurrentCell = GridControl.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            }
        }

        public int TopRowIndex
        {
            get => GridControl?.FirstDisplayedScrollingRowIndex ?? 0;
            set
            {
                if (GridControl != null && value >= 0 && value < GridControl.Rows.Count)
                    GridControl.FirstDisplayedScrollingRowIndex = value;
            }
        }

        public bool IsFocusedView => GridControl != null && GridControl.TopLevelControl != null && Root.FocusedView == this;

        /// <summary>
        /// The grid control of the main view this view (or its master) belongs to.
        /// </summary>
        private GridControl Root => MasterGrid ?? GridControl;

        internal GridControl MasterGrid { get; private set; }

        public object GetFocusedRow() => this.GetRow(FocusedRowHandle);

        public void BeginUpdate() => GridControl?.BeginUpdate();

        public void EndUpdate() => GridControl?.EndUpdate();

        public override BaseViewInfo GetViewInfo() => GridControl == null ? null : new GridViewInfo(this);

        public new GridHitInfo CalcHitInfo(Point point) => (GridHitInfo)CalcHitInfoCore(point);

        protected override BaseHitInfo CalcHitInfoCore(Point point)
        {
            var info = new GridHitInfo { HitPoint = point, RowHandle = -1, HitTest = GridHitTest.None };
            if (GridControl == null)
                return info;
            DataGridView.HitTestInfo hit = GridControl.HitTest(point.X, point.Y);
            if (hit.RowIndex >= 0)
            {
                info.RowHandle = hit.RowIndex;
                info.HitTest = hit.Type == DataGridViewHitTestType.Cell ? GridHitTest.RowCell : GridHitTest.Row;
                info.Column = hit.ColumnIndex >= 0 ? Columns[GridControl.Columns[hit.ColumnIndex].Name] : null;
                info.RowInfo = new GridRowInfo(GridControl.GetRowDisplayRectangle(hit.RowIndex, false), GridControl.Rows[hit.RowIndex].DataBoundItem);
            }
            else if (hit.Type == DataGridViewHitTestType.None)
            {
                info.HitTest = GetDetailGrid() != null && GetDetailGrid().Bounds.Contains(point) ? GridHitTest.RowDetail : GridHitTest.EmptyRow;
                info.RowHandle = FocusedRowHandle;
            }
            return info;
        }

        /// <summary>
        /// The detail view of the relation of a master row: its grid shows the rows of the row's relation property.
        /// </summary>
        public BaseView GetDetailView(int rowHandle, int relationIndex)
        {
            object row = this.GetRow(rowHandle);
            GridLevelNode level = GridControl?.LevelTree.Nodes.ElementAtOrDefault(relationIndex);
            if (row == null || level == null)
                return null;
            // A detail view is made on first request, even for a row that was never expanded,
            // whereas DevExpress gives null for a master row whose detail is not open.
            if (!detailViews.TryGetValue(row, out GridView detail))
            {
                var pattern = (GridView)level.LevelTemplate;
                detail = new GridView { Name = pattern.Name, template = pattern, MasterGrid = GridControl };
                foreach (GridColumn column in pattern.Columns)
                    detail.Columns.Add(new GridColumn { Name = column.Name, FieldName = column.FieldName, Caption = column.Caption, Visible = column.Visible, VisibleIndex = column.VisibleIndex, Width = column.Width });
                detail.GridControl = new GridControl { MainView = detail, AutoGenerateColumns = false };
                detail.Attach();
                detail.GridControl.Enter += (sender, e) => GridControl.FocusedView = detail;
                detail.GridControl.DataSource = row.GetType().GetProperty(level.RelationName)?.GetValue(row);
                detailViews[row] = detail;
            }
            return detail;
        }

        private GridControl GetDetailGrid()
        {
            object row = this.GetRow(FocusedRowHandle);
            return row != null && detailViews.TryGetValue(row, out GridView detail) ? detail.GridControl : null;
        }

        /// <summary>
        /// The focused row shows its detail grid below the master rows while it is expanded.
        /// </summary>
        public void SetMasterRowExpanded(int rowHandle, bool expand)
        {
            object row = this.GetRow(rowHandle);
            if (row == null)
                return;
            if (expand)
            {
                GetDetailView(rowHandle, 0);
                expandedRows.Add(row);
            }
            else
                expandedRows.Remove(row);
            ShowFocusedDetail();
        }

        private void ShowFocusedDetail()
        {
            object row = this.GetRow(FocusedRowHandle);
            GridControl.ShowDetail(row != null && expandedRows.Contains(row) && detailViews.TryGetValue(row, out GridView detail) ? detail.GridControl : null);
        }

        /// <summary>
        /// Builds the grid's columns from the view's columns and raises the view's events from the grid's.
        /// </summary>
        public void Attach()
        {
            if (wired || GridControl == null)
                return;
            wired = true;
            GridView source = template ?? this;
            GridControl grid = GridControl;
            if (Columns.Count > 0)
            {
                grid.AutoGenerateColumns = false;
                grid.Columns.Clear();
                foreach (GridColumn column in Columns.OrderBy(c => c.VisibleIndex))
                {
                    DataGridViewColumn gridColumn = string.IsNullOrEmpty(column.FieldName)
                        ? new DataGridViewTextBoxColumn()
                        : new DataGridViewTextBoxColumn { DataPropertyName = column.FieldName };
                    gridColumn.Name = column.Name;
                    gridColumn.HeaderText = column.Caption;
                    gridColumn.Visible = column.Visible;
                    gridColumn.Width = column.Width;
                    gridColumn.FillWeight = column.Width;
                    gridColumn.ReadOnly = true;
                    grid.Columns.Add(gridColumn);
                    EventHandler followVisible = (sender, e) => gridColumn.Visible = column.Visible;
                    column.VisibleChanged += followVisible;
                    grid.Disposed += (sender, e) => column.VisibleChanged -= followVisible;
                }
            }
            grid.CurrentCellChanged += (sender, e) =>
            {
                if (expandedRows.Count > 0)
                    ShowFocusedDetail();
            };
            grid.MouseUp += (sender, e) => source.MouseUp?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            grid.CellMouseClick += (sender, e) =>
            {
                if (e.RowIndex >= 0)
                    source.RowClick?.Invoke(this, new RowClickEventArgs(e, e.RowIndex));
            };
            grid.KeyDown += (sender, e) => source.KeyDown?.Invoke(this, e);
            grid.MouseWheel += (sender, e) => source.MouseWheel?.Invoke(this, e);
            grid.MouseDoubleClick += (sender, e) => source.DoubleClick?.Invoke(this, new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta));
            grid.RowsAdded += (sender, e) => source.RowCountChanged?.Invoke(this, EventArgs.Empty);
            grid.RowsRemoved += (sender, e) => source.RowCountChanged?.Invoke(this, EventArgs.Empty);
            grid.CellPainting += (sender, e) =>
            {
                if (e.RowIndex < 0 || e.ColumnIndex < 0 || source.CustomDrawCell == null)
                    return;
                GridColumn column = Columns[grid.Columns[e.ColumnIndex].Name];
                if (column == null)
                    return;
                var args = new RowCellCustomDrawEventArgs(new GraphicsCache(e.Graphics), e.CellBounds, column, e.RowIndex, Convert.ToString(e.FormattedValue));
                bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                using (var back = new SolidBrush(selected ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor))
                using (var line = new Pen(grid.GridColor))
                {
                    e.Graphics.FillRectangle(back, e.CellBounds);
                    e.Graphics.DrawLine(line, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                    e.Graphics.DrawLine(line, e.CellBounds.Right - 1, e.CellBounds.Top, e.CellBounds.Right - 1, e.CellBounds.Bottom - 1);
                }
                // The cell text is drawn after the handler returns, whatever the handler drew,
                // because these event arguments have no Handled flag; in DevExpress, a handler
                // that sets Handled stops the default cell painting.
                source.CustomDrawCell(this, args);
                Color foreColor = selected ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                TextRenderer.DrawText(e.Graphics, args.DisplayText, e.CellStyle.Font, e.CellBounds, foreColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
                e.Handled = true;
            };
            grid.Paint += (sender, e) =>
            {
                if (grid.Rows.Count == 0 && source.CustomDrawEmptyForeground != null)
                {
                    Rectangle bounds = grid.DisplayRectangle;
                    bounds.Y += grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0;
                    // No default drawing is passed in, so DefaultDraw draws nothing in this stub;
                    // in DevExpress, it paints the default content of the empty area.
                    source.CustomDrawEmptyForeground(this, new CustomDrawEventArgs(new GraphicsCache(e.Graphics), bounds, new AppearanceObject(grid.Font, grid.ForeColor), null));
                }
            };
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridViewAppearances
    {
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest
    {
        None,
        EmptyRow,
        Row,
        RowCell,
        RowDetail
    }

    public class GridRowInfo
    {
        public GridRowInfo(Rectangle bounds, object rowKey)
        {
            Bounds = bounds;
            RowKey = rowKey;
        }

        public Rectangle Bounds { get; }
        public object RowKey { get; }
    }

    public class GridHitInfo : BaseHitInfo
    {
        public Point HitPoint { get; set; }
        public int RowHandle { get; set; }
        public GridHitTest HitTest { get; set; }
        public GridColumn Column { get; set; }
        public GridRowInfo RowInfo { get; set; }
        public bool InRowCell => HitTest == GridHitTest.RowCell;
        public bool InRow => HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell;
    }

    public class GridViewInfo : BaseViewInfo
    {
        private readonly GridView view;

        public GridViewInfo(GridView view)
        {
            this.view = view;
        }

        /// <summary>
        /// The height that shows the headers, all rows and the detail grid, at most the bounds' height.
        /// </summary>
        public override int CalcRealViewHeight(Rectangle bounds, bool includeDetails)
        {
            GridControl grid = view.GridControl;
            int height = (grid.ColumnHeadersVisible ? grid.ColumnHeadersHeight : 0) + grid.Rows.Cast<DataGridViewRow>().Sum(r => r.Height) + 4;
            if (includeDetails)
                height += grid.DetailHeight;
            return Math.Min(height, bounds.Height);
        }
    }
}

namespace DevExpress.Utils
{
    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta)
        {
        }

        public bool Handled { get; set; }
    }

    public partial class AppearanceObject
    {
        public AppearanceObject()
        {
        }

        public AppearanceObject(Font font, Color foreColor)
        {
            Font = font;
            ForeColor = foreColor;
        }

        public Font Font { get; set; } = DefaultFont;
        public Color BackColor { get; set; } = Color.Empty;
        public AppearanceObjectOptions Options { get; } = new AppearanceObjectOptions();
        public Color ForeColor { get; set; } = SystemColors.ControlText;

        public SizeF CalcTextSize(GraphicsCache cache, string text, int width)
        {
            return cache.Graphics.MeasureString(text, Font, width);
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            using (var brush = new SolidBrush(ForeColor))
            {
                cache.Graphics.DrawString(text, Font, brush, bounds);
            }
        }
    }

    public class AppearanceObjectOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; }
        public string Text { get; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control selectedControl, Point controlMousePosition)
        {
            SelectedControl = selectedControl;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; }
        public Point ControlMousePosition { get; }
        public ToolTipControlInfo Info { get; set; }
    }

    /// <summary>
    /// Gives the tool tips of the controls that name it.
    /// </summary>
    public class ToolTipController : System.ComponentModel.Component
    {
        public ToolTipController()
        {
        }

        public ToolTipController(System.ComponentModel.IContainer container)
        {
            container.Add(this);
        }

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;

        internal void RaiseGetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) => GetActiveObjectInfo?.Invoke(sender, e);
    }
}

namespace DevExpress.Utils.Drawing
{
    public class GraphicsCache
    {
        public GraphicsCache(Graphics graphics)
        {
            Graphics = graphics;
        }

        public Graphics Graphics { get; }

        public void DrawImage(Image image, Point location)
        {
            Graphics.DrawImage(image, location);
        }
    }

    public class GroupObjectInfoArgs
    {
        public Rectangle CaptionBounds { get; set; }
    }
}

namespace DevExpress.Utils.DragDrop
{
    public enum InsertType
    {
        None,
        Before,
        After,
        AsChild
    }

    public class DragDropEventArgs : EventArgs
    {
        private readonly object data;

        public DragDropEventArgs(object data, InsertType insertType)
        {
            this.data = data;
            InsertType = insertType;
        }

        public InsertType InsertType { get; }
        public bool Handled { get; set; }

        public T GetData<T>() => (T)data;
    }
}

namespace DevExpress.Data
{
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }
}
