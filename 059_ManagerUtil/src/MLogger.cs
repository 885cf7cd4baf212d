using System;
using Serilog;

namespace Manager.Util
{
    /// <summary>
    /// Program-wide log: writes through the process' Serilog logger (set up at the program's start).
    /// </summary>
    public static class MLogger
    {
        /// <summary>
        /// Raised for messages written with writeToStatus, so a window can show them in its status bar.
        /// </summary>
        public static event Action<string> StatusMessage;

        public static void WriteError(string message, bool writeToStatus = false)
        {
            Log.Error(message);
            if (writeToStatus)
            {
                StatusMessage?.Invoke(message);
            }
        }

        public static void WriteError(string message, Exception exception, bool writeToStatus = false)
        {
            Log.Error(exception, message);
            if (writeToStatus)
            {
                StatusMessage?.Invoke(message);
            }
        }

        public static void WriteTrace(string message)
        {
            Log.Verbose(message);
        }

        public static void ShowErrorinDebug(string message)
        {
            Log.Debug(message);
            System.Diagnostics.Debug.WriteLine(message);
        }
    }
}
