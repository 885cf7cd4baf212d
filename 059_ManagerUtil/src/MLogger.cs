using System;
using Common;
using Ion.Tools.Results;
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

        /// <summary>
        /// The program-wide logger itself, for callers that name the level.
        /// </summary>
        public static ILogger Logger => Log.Logger;

        /// <summary>
        /// Writes the messages of a failed result's errors (with their causes).
        /// </summary>
        public static void WriteError(Result result, bool writeToStatus = false)
        {
            WriteError(new ErrorHandlerHelper(result.Reasons).ErrorBuilder.ToString().TrimEnd(), writeToStatus);
        }

        /// <summary>
        /// Writes the message, then the messages of the result's errors (with their causes).
        /// </summary>
        public static void WriteError<TResult>(string message, ResultBase<TResult> result, bool writeToStatus = false) where TResult : ResultBase<TResult>
        {
            WriteError(message + Environment.NewLine + new ErrorHandlerHelper(result.Reasons).ErrorBuilder.ToString().TrimEnd(), writeToStatus);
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

    public static class LoggerExtensions
    {
        /// <summary>
        /// Writes a trace message (the lowest level).
        /// </summary>
        public static void Trace(this ILogger logger, string message)
        {
            logger.Verbose(message);
        }
    }
}
