// Stand-in for the DevExpress WinForms members that report pages set in their designer code and nothing else of the
// suite uses: editor button kinds, picture editor settings, a panel's appearance, grid scrolling options.
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Ellipsis,
        Delete,
        OK,
        Plus,
        Minus,
        Redo,
        Undo,
        Down,
        Up,
        Left,
        Right,
        SpinUp,
        SpinDown,
        SpinLeft,
        SpinRight,
        Combo,
        Close,
        Glyph,
        Clear,
        Search,
        DropDown
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom,
        Squeeze
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public bool AllowFocused { get; set; } = true;
        public BorderStyles BorderStyle { get; set; }
        public bool ShowMenu { get; set; } = true;
        public PictureSizeMode SizeMode { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    public partial class PanelControl
    {
        private AppearanceObject appearance;

        /// <summary>
        /// The panel's look; its colours are the panel's own.
        /// </summary>
        public AppearanceObject Appearance => appearance ?? (appearance = new AppearanceObject(this));
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility
    {
        Auto,
        Always,
        Never
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    [System.Flags]
    public enum ScrollStyleFlags
    {
        None = 0,
        LiveVertScroll = 1,
        LiveHorzScroll = 2
    }
}
