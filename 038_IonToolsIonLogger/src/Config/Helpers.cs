/*
 * Maps a level name to an EventLevel value. ElasticSearchLogTarget uses it to read the EventLevel
 * configuration setting.
 */
using System;
using Ion.Tools.IonLogger.Config;

namespace Ion.Tools.IonLogger.Config
{
    internal static class Helpers
    {
        internal static EventLevel ParseEventLevelFromString(string strIn)
        {
            // Both sides are upper-cased, so "warning", "WARNING" and "Warning" all map to
            // Warning. The checks run in order, and the first match returns.
            if (strIn.ToUpper() == "Verbose".ToUpper())
            {
                return EventLevel.Verbose;
            }

            if (strIn.ToUpper() == "Debug".ToUpper())
            {
                return EventLevel.Debug;
            }

            if (strIn.ToUpper() == "Information".ToUpper())
            {
                return EventLevel.Information;
            }

            if (strIn.ToUpper() == "Warning".ToUpper())
            {
                return EventLevel.Warning;
            }

            if (strIn.ToUpper() == "Error".ToUpper())
            {
                return EventLevel.Error;
            }

            if (strIn.ToUpper() == "Fatal".ToUpper())
            {
                return EventLevel.Fatal;
            }

            // Any other name, such as the abbreviation "Info", throws instead of falling back to a
            // default level.
            throw new NotSupportedException("Level: " + strIn + " not supported!");
        }
    }
}
