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
