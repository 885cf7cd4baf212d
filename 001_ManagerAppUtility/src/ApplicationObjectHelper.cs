using System.Globalization;

namespace Manager.AppUtility
{
    public static class ApplicationObjectHelper
    {
        /// <summary>
        /// The culture as a user reads it in lists, e.g. "(Deutsch (Deutschland))"; empty for none.
        /// </summary>
        public static string GetMyCultureInfoText(CultureInfo cultureInfo)
        {
            return cultureInfo == null ? string.Empty : "(" + cultureInfo.NativeName + ")";
        }
    }
}
