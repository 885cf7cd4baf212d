using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger.Models;

using System;

namespace Ion.Tools.IonLogger.Helpers
{
    /// <summary>
    /// Load EventLevel from string
    /// </summary>
    public static class EventLevelOverLoad
    {
        /// <summary>
        /// Parse string to EventLevel
        /// string -> EventLevel
        /// </summary>
        /// <param name="dataIn"></param>
        /// <returns></returns>
        public static EventLevel ToEventLevel(this string dataIn)
        {
            // This Enum.TryParse overload is case-sensitive and also accepts numeric strings. Null
            // or unmatched input throws below.
            if (Enum.TryParse(dataIn, out EventLevel result))
            {
                return result;
            }
            else
            {
                // Unlike ParseEventLevelFromString, failure raises IonLoggerConfigException.
                throw new IonLoggerConfigException("Cannot parse EventLevel:: " + dataIn);
            }
        }
    }
}
