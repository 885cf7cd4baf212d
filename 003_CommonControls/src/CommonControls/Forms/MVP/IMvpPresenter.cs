/*
 * Presenter side of a view-presenter pair; it only needs to be shown.
 */
namespace CommonControls.Forms.MVP
{
    public interface IMvpPresenter
    {
        void Show();
    }
}
