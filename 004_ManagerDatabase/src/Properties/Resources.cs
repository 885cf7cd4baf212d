using System.Drawing;

namespace Manager.Database.Properties
{
    /// <summary>
    /// The images of the cloud explorer items. Their pictures are not in the checkout: small drawn
    /// placeholders of the right size (16x16), one look per item kind.
    /// </summary>
    public class Resources
    {
        internal Resources()
        {
        }

        /// <summary>
        /// A file: a white page with a dark outline.
        /// </summary>
        public static Bitmap home_5 => Draw(Brushes.White, Pens.DimGray, new Rectangle(3, 1, 10, 14));

        /// <summary>
        /// A folder: a yellow body with a tab.
        /// </summary>
        public static Bitmap Folder_16x16 => Draw(Brushes.Gold, Pens.DarkGoldenrod, new Rectangle(1, 5, 14, 9), new Rectangle(1, 3, 6, 2));

        /// <summary>
        /// A project: a blue box.
        /// </summary>
        public static Bitmap Project_16x16 => Draw(Brushes.SteelBlue, Pens.Navy, new Rectangle(1, 2, 14, 12));

        private static Bitmap Draw(Brush fill, Pen outline, params Rectangle[] shapes)
        {
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                foreach (Rectangle shape in shapes)
                {
                    graphics.FillRectangle(fill, shape);
                    graphics.DrawRectangle(outline, shape);
                }
            }

            return bitmap;
        }
    }
}
