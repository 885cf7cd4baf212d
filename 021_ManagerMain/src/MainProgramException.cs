/*
 * Exception type for the main program that writes itself to the error log as soon as it is
 * constructed, from every constructor, before it is thrown.
 */
using System;
using System.Runtime.Serialization;
using System.Text;
using Manager.Util;

namespace Manager.Main
{
    [Serializable]
    public class MainProgramException : Exception
    {
        public MainProgramException()
        {
            LogException();
        }

        public MainProgramException(string message) : base(message)
        {
            LogException();
        }

        public MainProgramException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            LogException();
        }

        public MainProgramException(string message, Exception innerException) : base(message, innerException)
        {
            LogException();
        }

        private void LogException()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine(Message);
            // An exception that has not yet been thrown has no stack trace, so this usually adds
            // nothing. The inner exception's message and trace then follow with no separator
            // between them.
            sb.Append(StackTrace);
            sb.Append(InnerException?.Message);
            sb.Append(InnerException?.StackTrace);
            MLogger.WriteError(sb.ToString(), InnerException, true);
        }
    }
}
