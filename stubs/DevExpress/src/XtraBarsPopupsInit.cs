// Stand-in for DevExpress.XtraBars PopupMenu's ISupportInitialize (DevExpress WinForms): the BeginInit/EndInit the
// designer code brackets a popup menu's set-up with.
using System.ComponentModel;

namespace DevExpress.XtraBars
{
    // Designer code brackets the popups' set-up with BeginInit/EndInit; nothing is deferred.
    public partial class PopupMenu : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public partial class PopupControlContainer : ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}
