using System.Drawing;
using System.Drawing.Drawing2D;

namespace CommonControls.Properties
{
    /// <summary>
    /// The images of the cloud status and the overlay's cancel button. Their pictures are not in the checkout: small
    /// drawn placeholders of the right size, the status dots in their colour.
    /// </summary>
    public partial class Resources
    {
        internal Resources()
        {
        }

        public static Bitmap greydot_8 => Dot(Color.Gray);

        public static Bitmap yellowdot_8 => Dot(Color.Gold);

        public static Bitmap functionDotRed => Dot(Color.Red);

        public static Bitmap functionDotGreen => Dot(Color.Green);

        public static Bitmap cancel_normal1 => Cancel(Color.DimGray);

        public static Bitmap cancel_active1 => Cancel(Color.Firebrick);

        private static Bitmap Dot(Color color)
        {
            Bitmap bitmap = new Bitmap(8, 8);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillEllipse(brush, 0, 0, 7, 7);
            }

            return bitmap;
        }

        /// <summary>
        /// A round button with a cross.
        /// </summary>
        private static Bitmap Cancel(Color color)
        {
            Bitmap bitmap = new Bitmap(32, 32);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Brush brush = new SolidBrush(color))
            using (Pen cross = new Pen(Color.White, 3))
            {
                graphics.SmoothingMode = SmoothingMode.AntiAlias;
                graphics.FillEllipse(brush, 1, 1, 29, 29);
                graphics.DrawLine(cross, 10, 10, 21, 21);
                graphics.DrawLine(cross, 21, 10, 10, 21);
            }

            return bitmap;
        }
    }
}
