using System.Drawing;

namespace ResourceDealer.Properties
{
    /// <summary>
    /// The dealer's images. Their pictures are not in the checkout: plain placeholders of the right kind and size.
    /// </summary>
    public partial class Resources
    {
        public static Bitmap SplashScreen
        {
            get
            {
                Bitmap bitmap = new Bitmap(480, 300);
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.SteelBlue);
                }

                return bitmap;
            }
        }

        public static Icon home => (Icon)SystemIcons.Application.Clone();
    }
}
