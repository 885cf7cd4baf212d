/*
 * Parses text as a double using the current culture and any number style, and returns 0 when
 * parsing fails or the input is null.
 */
using System.Globalization;

namespace PvPostProcModule.Extensions;

public static class DoubleExt
{
    public static double CDbl(string inputValue)
    {
        double result;

        _ = double.TryParse(
            inputValue,
            NumberStyles.Any,
            CultureInfo.CurrentCulture,
            out result);

        return result;
    }
}
