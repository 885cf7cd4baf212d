using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Manager.DevHelper.AdvancedGUI
{
    /// <summary>
    /// A button editor whose text may span several lines.
    /// </summary>
    public class MultiLineButtonEdit : ButtonEdit
    {
        protected override Control CreateInnerControl()
        {
            return new TextBox { Multiline = true, BorderStyle = BorderStyle.FixedSingle };
        }
    }
}
