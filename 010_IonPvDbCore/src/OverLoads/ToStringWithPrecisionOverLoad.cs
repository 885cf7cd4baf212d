/*
 * Formats a double with at most the given number of decimals in invariant culture.
 */
using System;
using System.Globalization;

namespace Ion.PvDb.Core.OverLoads
{
    public static class ToStringWithPrecisionOverLoad
    {
        private static readonly CultureInfo InvCulture = CultureInfo.InvariantCulture;

        public static string ToStringWithPrecision(this double valIn, int precision = 12)
        {
            // '#' drops trailing zeros and a bare point, e.g. 2.50 with precision 2 gives "2.5"
            // and 3.0 gives "3".
            return Math.Round(valIn, precision).ToString("0." + new string('#', precision), InvCulture).Replace(',', '.');
        }
    }
}
