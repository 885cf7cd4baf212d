/*
 * Parses a level name into EventLevel by upper-casing the input and each level name before
 * comparing, so matching ignores case.
 */
using Ion.Tools.IonLogger.Config;

using System;

namespace Ion.Tools.IonLogger.Helpers
{
    /// <summary>
    /// EventLevelOverLoad:
    /// Creates EventLevel from string.
    /// </summary>
    public static class StringEventLevelOverLoad
    {

        /// <summary>
        /// overload: EventLevel
        /// </summary>
        /// <param name="strIn"></param>
        /// <returns></returns>
        public static EventLevel ParseEventLevelFromString(this string strIn)
        {
            // For example, both "debug" and "DEBUG" yield Debug. A null input throws from ToUpper
            // before any comparison is made.
            if (strIn.ToUpper() == nameof(EventLevel.Verbose).ToUpper())
            {
                return EventLevel.Verbose;
            }
            else if (strIn.ToUpper() == nameof(EventLevel.Debug).ToUpper())
            {
                return EventLevel.Debug;
            }
            else if (strIn.ToUpper() == nameof(EventLevel.Information).ToUpper())
            {
                return EventLevel.Information;
            }
            else if (strIn.ToUpper() == nameof(EventLevel.Warning).ToUpper())
            {
                return EventLevel.Warning;
            }
            else if (strIn.ToUpper() == nameof(EventLevel.Error).ToUpper())
            {
                return EventLevel.Error;
            }
            else if (strIn.ToUpper() == nameof(EventLevel.Fatal).ToUpper())
            {
                return EventLevel.Fatal;
            }
            else
            {
                // Unknown names, including empty text or padded text such as " Debug", end here
                // with NotSupportedException, not IonLoggerConfigException.
                throw new NotSupportedException("Level: " + strIn + " not supported!");
            }
        }

    }
}
