using System.Globalization;

namespace Ion.PvDbGui.Core.Extensions
{
    public static class DoubleExt
    {
        public static double CDbl(string inputValue)
        {
            double.TryParse(inputValue, NumberStyles.Any, CultureInfo.CurrentCulture, out var result);
            return result;
        }

        public static double? ToDoubleOrNull(string input)
        {
            // So "1.5" parses here, but "1,5" gives null.
            if (double.TryParse(input, NumberStyles.Float, CultureInfo.InvariantCulture, out var result))
                return result;

            return null;
        }
    }
}
