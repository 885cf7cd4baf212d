// Stand-in for the DevExpress WinForms members of bar items, ribbon and open file dialog that an MDI ribbon form sets
// (DevExpress.XtraBars, DevExpress.XtraBars.Ribbon, DevExpress.XtraEditors): merge order, drop-down settings and
// search-menu switches are kept; a drop-down button's control is what opens from it.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle
    {
        Default,
        DropDown,
        Check
    }

    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    public partial class BarButtonItem
    {
        public BarButtonStyle ButtonStyle { get; set; }
        public object DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; }
        public int MergeOrder { get; set; }
        public Guid CategoryGuid { get; set; }
        public bool VisibleInSearchMenu { get; set; } = true;
        public BarItemLinkAlignment Alignment { get; set; }

        private const int ArrowWidth = 14;

        private bool HasDropDown => ButtonStyle == BarButtonStyle.DropDown && DropDownControl != null;

        /// <summary>
        /// A drop-down button opens its control from the arrow at its right (or from anywhere when it acts as a
        /// drop-down); elsewhere it is clicked.
        /// </summary>
        private void ClickLink(Control button)
        {
            if (HasDropDown && (ActAsDropDown || button.PointToClient(Cursor.Position).X >= button.Width - ArrowWidth))
            {
                System.Drawing.Point point = button.PointToScreen(new System.Drawing.Point(0, button.Height));
                if (DropDownControl is PopupMenu menu)
                    menu.ShowPopup(point);
                else if (DropDownControl is PopupControlContainer container)
                    container.ShowPopup(point);
                return;
            }

            PerformClick();
        }

        private void PaintDropDownArrow(Control button, System.Drawing.Graphics graphics)
        {
            if (!HasDropDown)
                return;
            int x = button.Width - ArrowWidth / 2, y = button.Height - 10;
            graphics.FillPolygon(System.Drawing.SystemBrushes.ControlText, new[] { new System.Drawing.Point(x - 4, y), new System.Drawing.Point(x + 4, y), new System.Drawing.Point(x, y + 4) });
        }
    }

    public partial class BarStaticItem
    {
        public BorderStyles Border { get; set; }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonMdiMergeStyle
    {
        Default,
        OnlyWhenMaximized,
        Always,
        Never
    }

    public class RibbonQuickAccessToolbar
    {
        public bool ShowCustomizeItem { get; set; } = true;
    }

    public partial class RibbonControl
    {
        public bool AllowMinimizeRibbon { get; set; } = true;
        public bool AutoHideEmptyItems { get; set; }
        public RibbonMdiMergeStyle MdiMergeStyle { get; set; }
        public bool ShowQatLocationSelector { get; set; } = true;
        public RibbonQuickAccessToolbar Toolbar { get; } = new RibbonQuickAccessToolbar();
    }

    public partial class RibbonForm
    {
        public bool AllowMdiBar { get; set; }
    }

    public partial class RibbonPageGroup
    {
        public int MergeOrder { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public partial class GridOptionsBehavior
    {
        public DevExpress.Utils.DefaultBoolean AllowGroupExpandAnimation { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// The WinForms open file dialog with the settings the code gives it.
    /// </summary>
    public class XtraOpenFileDialog : IDisposable
    {
        private readonly OpenFileDialog dialog = new OpenFileDialog();

        public bool AddExtension { get => dialog.AddExtension; set => dialog.AddExtension = value; }
        public string DefaultExt { get => dialog.DefaultExt; set => dialog.DefaultExt = value; }
        public string FileName { get => dialog.FileName; set => dialog.FileName = value; }
        public string Filter { get => dialog.Filter; set => dialog.Filter = value; }
        public string InitialDirectory { get => dialog.InitialDirectory; set => dialog.InitialDirectory = value; }

        public DialogResult ShowDialog() => dialog.ShowDialog();

        public DialogResult ShowDialog(IWin32Window owner) => dialog.ShowDialog(owner);

        public void Dispose() => dialog.Dispose();
    }
}
