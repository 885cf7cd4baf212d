using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// A memo editor that scrolls its own text with the mouse wheel instead of passing the wheel to the page.
    /// </summary>
    public class MemoEditMWheel : MemoEdit
    {
        public MemoEditMWheel()
        {
            Inner.MouseWheel += (s, e) =>
            {
                if (e is HandledMouseEventArgs handled)
                {
                    handled.Handled = true;
                }
            };
        }
    }
}
