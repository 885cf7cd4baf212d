using System.Globalization;

namespace Ion.PvDbGui.Core.Mvvc.Overloads;

public static class DoubleOverloads
{
    /// <summary>
    /// The number as the inputs take it: invariant culture, no exponent, at most <paramref name="precision"/> decimals.
    /// </summary>
    public static string ToElsalixString(this double value, int precision = 12)
    {
        return value.ToString("0." + new string('#', precision), CultureInfo.InvariantCulture);
    }

    public static string ToElsalixString(this double? value, int precision = 12)
    {
        return value.HasValue ? value.Value.ToElsalixString(precision) : string.Empty;
    }
}
