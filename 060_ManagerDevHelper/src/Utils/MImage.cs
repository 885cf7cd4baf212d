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
    }
}
