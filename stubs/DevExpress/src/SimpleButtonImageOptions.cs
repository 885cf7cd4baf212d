// Stand-in for DevExpress.XtraEditors.SimpleButtonImageOptions and ImageLocation (DevExpress WinForms): a button's image
// settings with where the image stands on the button.
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation
    {
        Default,
        MiddleLeft
    }

    public class SimpleButtonImageOptions : ImageOptions
    {
        public ImageLocation Location { get; set; }
    }
}
