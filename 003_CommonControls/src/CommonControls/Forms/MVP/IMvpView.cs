/*
 * View side of a view-presenter pair: shown modeless or as a modal dialog.
 */
using System.Windows.Forms;

namespace CommonControls.Forms.MVP
{
    public interface IMvpView
    {
        void Show();
        DialogResult ShowDialog();
    }
}
