using DevExpress.XtraEditors;

namespace Manager.WindowsComponents
{
    /// <summary>
    /// The memo editor of report pages (its text scrolls with the mouse wheel).
    /// </summary>
    public class MemoEditMWheel : MemoEdit
    {
    }
}
