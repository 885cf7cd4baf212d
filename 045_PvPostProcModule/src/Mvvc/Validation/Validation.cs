/*
 * Holds the limits and helpers the text inputs use. Regex patterns pull a number out of typed
 * text, and TrimPrecedingZeros normalises its integer part. GetValueErrors checks the parsed
 * value's sign and then its size. Each failed check returns a Result carrying a translated message
 * and the code -1.
 */
using System.Text;
using System.Text.RegularExpressions;
using Ion.Tools.Results;
using PvPostProcModule.Mvvc.Enums;
using PvPostProcModule.Translations;

namespace PvPostProcModule.Mvvc.Validation;

/// <summary>
/// Rules shared by the text inputs: accepted number patterns, rounding and value limits.
/// </summary>
public static class Validation
{
    public const int Precision = 12;
    public const int GeneralTolerance = 100000;

    public static readonly Regex IntRegex = new("^(\\d+)$", RegexOptions.Compiled);
    /// <summary>
    /// The pattern is not anchored, so Match finds the first number anywhere in the text, with up
    /// to 12 decimals to match Precision. For example, "ab-3.25x" gives "-3.25".
    /// </summary>
    public static readonly Regex NegativeDecimalRegex = new("(\\-?[0-9]+\\.?[0-9]{0,12})", RegexOptions.Compiled);
    public static readonly Regex PositiveDecimalRegex = new("([0-9]+\\.?[0-9]{0,12})", RegexOptions.Compiled);
    /// <summary>
    /// Same pattern but with at most 9 decimals; TakeValidRegexGroup keeps only the first 9 of a
    /// longer fraction.
    /// </summary>
    public static readonly Regex PositiveDecimalRegexAlpha = new("([0-9]+\\.?[0-9]{0,9})", RegexOptions.Compiled);

    /// <summary>
    /// "007.50" gives "7.50", "-00.1" gives "-0.1".
    /// </summary>
    public static string TrimPrecedingZeros(string? value)
    {
        if (string.IsNullOrEmpty(value))
            return string.Empty;

        var isNegative = value.StartsWith("-");
        if (isNegative)
            value = value[1..];

        // Only the text after the first dot becomes the fraction; anything after a second dot is
        // dropped. For example, "01.2.3" gives "1.2".
        var parts = value.Split('.');
        var integerPart = parts[0].TrimStart('0');
        // An integer part that is all zeros, or empty as in ".5", becomes "0", so ".5" gives
        // "0.5".
        integerPart = string.IsNullOrEmpty(integerPart) ? "0" : integerPart;
        var stringBuilder = new StringBuilder();
        stringBuilder.Append(isNegative ? "-" : string.Empty);
        stringBuilder.Append(integerPart);
        stringBuilder.Append(parts.Length > 1 ? "." + parts[1] : string.Empty);
        return stringBuilder.ToString();
    }

    /// <summary>
    /// The first part of the text that matches the pattern (the text itself when none does).
    /// </summary>
    public static string TakeValidRegexGroup(string? value, Regex regex)
    {
        if (value == null)
            return string.Empty;

        var match = regex.Match(value);
        // When nothing matches, the text is returned unchanged rather than empty.
        return match.Success ? match.Groups[0].Value : value;
    }

    public static Result GetValueErrors(double? value, AllowedValues allowValues, bool allowZero, int tolerance)
    {
        switch (allowValues)
        {
            case AllowedValues.Positive:
                // The test value is 0 is false for null, so a null value passes every sign check
                // and the size check.
                if (!allowZero && value is 0)
                    return Result.Fail(Translation.Validation_MustBeHigherThan0, -1);
                if (value is < 0)
                    return Result.Fail(Translation.Validation_MustBeNonNegativeNumber, -1);
                break;
            // With allowZero false, zero gets the negative-number message.
            case AllowedValues.Negative:
                if (!allowZero && value is 0)
                    return Result.Fail(Translation.Validation_MustBeNegativeNumber, -1);
                if (value is > 0)
                    return Result.Fail(Translation.Validation_MustBeNegativeNumber, -1);
                break;
            case AllowedValues.NonNegative:
            case AllowedValues.NotSmallerZero:
                if (value is < 0)
                    return Result.Fail(Translation.Validation_MustBeNonNegativeNumber, -1);
                break;
        }

        // The size limit applies to the magnitude after the sign check. For example, -150000 with
        // tolerance 100000 fails as too large under Negative, but under Positive it fails on its
        // sign first.
        if (value != null && Math.Abs(value.Value) > tolerance)
            return Result.Fail(Translation.Validation_ExceededMaximumValue, -1);

        return Result.Ok();
    }
}
