// Stand-in for DevExpress.XtraEditors.Controls.BorderStyles (DevExpress WinForms) and the border a PanelControl takes
// from it: none, or a plain single line.
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple
    }
}

namespace DevExpress.XtraEditors
{
    public partial class PanelControl
    {
        private BorderStyles borderStyle;

        public new BorderStyles BorderStyle
        {
            get => borderStyle;
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }
    }
}
