using System;
using System.Drawing;
using System.IO;

namespace Manager.DevHelper.Utils
{
    public static class MImage
    {
        /// <summary>
        /// The image stored as Base64 text; null for none.
        /// </summary>
        public static Image Base64ToImage(string base64)
        {
            if (string.IsNullOrEmpty(base64))
            {
                return null;
            }
            using (var stream = new MemoryStream(Convert.FromBase64String(base64)))
            {
                return new Bitmap(Image.FromStream(stream));
            }
        }

        /// <summary>
        /// A copy of the image drawn at the given size.
        /// </summary>
        public static Image Resize(Image image, int width, int height)
        {
            var resized = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(resized))
            {
                graphics.DrawImage(image, 0, 0, width, height);
            }
            return resized;
        }
    }
}
