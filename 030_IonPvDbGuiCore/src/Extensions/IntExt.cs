/*
 * Parses an int with the current culture, or returns null on failure.
 */
namespace Ion.PvDbGui.Core.Extensions;

public static class IntExt
{
    public static int? ToIntOrNull(string input)
    {
        if (int.TryParse(input, out var result))
            return result;

        return null;
    }
}
