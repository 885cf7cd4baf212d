/*
 * Decides whether an update is newer than the current version, with an extra hardware check for
 * firmware on some instruments.
 */
using Ion.Tools.Updates;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Manager.Main.Updating
{
    public static class UpdateInfoExtensions
    {
        private static readonly string[] miNameHwVersionFilter = new[] { "3152", "KING TEST", "MB 3152", "Rensaren MW 9665" };

        public static bool IsNewVersionUpdate(
            this IUpdateInfo update,
            VersionNumber currentVersion,
            string miName = null,
            string hwVersion = null)
        {
            if (update == null) return false;

            // A firmware update whose miName contains any filter string counts only if the first
            // run of digits in hwVersion is at least 3. "V3.1" gives 3 and goes on to the version
            // compare; "2.0", null or a value with no digits returns false.
            if (update.Category == UpdateCategory.Firmware && miName != null && miNameHwVersionFilter.Any(miName.Contains))
            {
                if (hwVersion != null)
                {
                    var match = Regex.Match(hwVersion, @"(\d+)");
                    if (match.Success && int.TryParse(match.Groups[0].Value, out var hw) && hw >= 3)
                        return update.GetVersionNumber().CompareTo(currentVersion) > 0;
                }
                return false;
            }

            return update.GetVersionNumber().CompareTo(currentVersion) > 0;
        }
    }
}
