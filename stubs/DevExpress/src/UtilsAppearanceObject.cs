// Stand-in for DevExpress.Utils.AppearanceObject (DevExpress WinForms): only its static default font.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public partial class AppearanceObject
    {
        public static Font DefaultFont => Control.DefaultFont;
    }
}
