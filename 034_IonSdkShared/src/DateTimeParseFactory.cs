/*
 * Turns date-time text into a DateTime by trying a fixed list of exact formats in turn, all under
 * the invariant culture with no style flags. TryParseDateTimeExact stops at the first format that
 * matches. Where two formats could both read a string, the earlier one decides the result. On no
 * match it logs a warning, reports false and leaves 1 January 1800 in the out value.
 * ParseDateTimeExact wraps it for callers that want a value rather than a flag and returns that
 * same date on failure.
 */
using System;
using System.Globalization;

using Ion.Sdk.Logging;

namespace Ion.Sdk.Shared
{
    /// <summary>
    /// Parses date time strings.
    /// </summary>
    internal static class DateTimeParseFactory
    {
        /// <summary>
        /// Returns true with the value parsed by the first SharedStrings format that matches the
        /// whole of value. The out value is set before any attempt, so a caller that ignores the
        /// result still gets a defined date. A null value matches no format and ends in the failure
        /// branch.
        /// </summary>
        internal static Boolean TryParseDateTimeExact(String value, out DateTime dateTime)
        {
            // Failure result: 1800-01-01 at midnight with DateTimeKind.Unspecified, the same date
            // ParseDateTimeExact returns when parsing fails.
            dateTime = new DateTime(1800, 1, 1);

            // InvariantCulture fixes month names, AM/PM designators and separators whatever the
            // machine's culture is. DateTimeStyles.None lets no leading or trailing whitespace
            // through. Each later check runs only if every earlier one failed, so reordering these
            // blocks can change which date a string produces.
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD_T_HH_MM_FFFFFFFZ, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD_DASH_H_MM_AMPERSAND_PLUS_H_MM, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD_SPACE_HH_MM_SS_Z, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD_T_HH_MM_FFFFFFZ, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD_T_HH_MM_FFFFFZ, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            // If this format has no date part, DateTime.TryParseExact fills in the current date,
            // so the result depends on when it runs.
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_HH_MM, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_D_DD_MMM_YYYY_H_MM_SS_TT, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_DD_SLASH_MM_SLASH_YYYY_HH_MM, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYY_MM_DD_H_MM_SS_TT, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_DD_SLASH_MM_SLASH_YY, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_HH_MM_SS, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_MM_NEGATIVE_DD_NEGATIVE_YYYY, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_MM_SLASH_DD_SLASH_YYYY_H_MM_SS_TT, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_MM_SLASH_YYYY, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_YYYYMMDD_, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_DD_SLASH_MM_SLASH_YYYY_H_MM_SS_TT, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }
            if (DateTime.TryParseExact(value, SharedStrings.DATE_TIME_DD_SLASH_MM_SLASH_YYYY_H_MM_SS_TT2, CultureInfo.InvariantCulture, DateTimeStyles.None, out parsedValue))
            {
                dateTime = parsedValue;
                return true;
            }

            // Every format has failed, so the raw value is logged as a structured property before
            // false is returned.
            new Logger().ForContextMember(typeof(DateTimeParseFactory), nameof(DateTimeParseFactory)).Warning("Failed to parse DateTime value {value}. See Ion.SDK Unit Tests `DateTimeParseFactory.cs` for more info.", value);
            return false;
        }

        /// <summary>
        /// Instead of throwing on unparsable text, it returns the 1800-01-01 date, so callers must
        /// check for that value themselves to detect failure.
        /// </summary>
        internal static DateTime ParseDateTimeExact(String value)
        {
            if (TryParseDateTimeExact(value, out DateTime dateTime))
                return dateTime;

            // TryParseDateTimeExact has already logged its own warning for this value by the time
            // this line runs.
            new Logger().ForContextMember(typeof(DateTimeParseFactory), nameof(DateTimeParseFactory)).Warning("Failed to parse DateTime value {value}. See Ion.SDK Unit Tests `DateTimeParseFactory.cs` for more info.", value);
            return new DateTime(1800, 1, 1);
        }
    }
}
