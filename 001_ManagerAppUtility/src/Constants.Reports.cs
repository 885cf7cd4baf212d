using System;
using System.IO;

namespace Manager.AppUtility
{
    public static partial class Constants
    {
        /// <summary>
        /// The fixed logo reports print in place of the user's own (Reports/FixedLogo.png in the program folder) as
        /// Base64; null when the program has none.
        /// </summary>
        public static string Fixed_Logo_Base64
        {
            get
            {
                var file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ZIP_REPORTS_DIR, "FixedLogo.png");
                return File.Exists(file) ? Convert.ToBase64String(File.ReadAllBytes(file)) : null;
            }
        }
    }
}
