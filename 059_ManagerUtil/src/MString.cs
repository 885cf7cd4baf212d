using System.Globalization;

namespace Manager.Util
{
    public static class MString
    {
        /// <summary>
        /// True for a plain number in the stored (invariant) form, e.g. "-1.5" or "3".
        /// </summary>
        public static bool IsNumber(string text)
        {
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out _);
        }
    }
}
