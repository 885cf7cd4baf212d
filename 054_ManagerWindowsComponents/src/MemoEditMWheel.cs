using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// A memo editor that scrolls its own text with the mouse wheel and does not pass the wheel on to the page it
    /// stands on.
    /// </summary>
    public class MemoEditMWheel : MemoEdit
    {
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (e is HandledMouseEventArgs handled)
            {
                handled.Handled = true;
            }
            base.OnMouseWheel(e);
        }
    }
}
