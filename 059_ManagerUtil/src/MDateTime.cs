using System;
using System.Globalization;

namespace Manager.Util
{
    public static class MDateTime
    {
        /// <summary>
        /// The date and time forms a project file stores: "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy" and "HH:mm:ss".
        /// </summary>
        public static readonly string[] PadfxFormats = { "dd.MM.yyyy HH:mm:ss", "dd.MM.yyyy", "HH:mm:ss" };

        public static bool TryParsePADFXDateTime(string text, out DateTime value)
        {
            return DateTime.TryParseExact(text, PadfxFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
        }
    }
}
