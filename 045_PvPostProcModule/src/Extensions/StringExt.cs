/*
 * Provides helpers that change the casing of words in a string and that turn numbers into text
 * using the current culture. The string overload of CStr parses its input through DoubleExt.CDbl.
 */
using System.Globalization;

namespace PvPostProcModule.Extensions;

public static class StringExt
{
    public static string FirstCharToUpper(this string inputString)
    {
        if (inputString == "")
        {
            return inputString;
        }
        // Only the first character is uppercased and the rest is kept as given, so 'hELLO' becomes
        // 'HELLO'; a null input makes First() throw.
        var upPart = inputString.First().ToString().ToUpper();
        var lowPart = inputString;
        return upPart + lowPart[1..];
    }

    /// <summary>
    /// Lowercasing first is needed because ToTitleCase leaves all-capital words unchanged; with it,
    /// 'hELLO WORLD' becomes 'Hello World'.
    /// </summary>
    public static string AllFirstCharsToUpper(this string input) =>
        Thread.CurrentThread.CurrentCulture.TextInfo.ToTitleCase(input.ToLower());

    public static string AllCharsToLowerExpectFirstChars(this string input)
    {
        if (input is null) throw new ArgumentNullException(nameof(input));

        switch (input)
        {
            case "": throw new ArgumentException($"{nameof(input)} cannot be empty", nameof(input));
        }

        var words = input.Split(" ");
        // Splitting on single spaces gives empty entries for runs of spaces, and each one adds a
        // space back. Other words keep their first character and lowercase the rest, so 'HELLO
        // WORLD' gives 'Hello  World' once the trailing space is trimmed. An all-space input ends
        // up as an empty string.
        var result = words.Aggregate((string)null, (current, word) => word.Length == 0 ? current + " " : current + word[0] + word[1..].ToLower() + " ");
        return result?.Trim() ?? string.Empty;
    }

    public static string CStr(double value) => Convert.ToString(value, Thread.CurrentThread.CurrentCulture);
    /// <summary>
    /// Math.Round uses banker's rounding by default, so 2.5 with 0 decimals yields '2' while 3.5
    /// yields '4'.
    /// </summary>
    public static string CStr(double value, int decimals) => Convert.ToString(Math.Round(value, decimals), Thread.CurrentThread.CurrentCulture);
    /// <summary>
    /// Text that can't be parsed reaches Math.Round as 0 through CDbl, so it yields '0'.
    /// </summary>
    public static string CStr(string value, int decimals) => Convert.ToString(Math.Round(DoubleExt.CDbl(value), decimals), Thread.CurrentThread.CurrentCulture);
}
