using System;

namespace Ion.Tools.IonLogger.Models
{
    /// <summary>
    /// Class IonLoggerConfigException
    /// </summary>
    public class IonLoggerConfigException : Exception
    {
        /// <summary>
        /// ctor
        /// </summary>
        public IonLoggerConfigException()
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="message"></param>
        public IonLoggerConfigException(string message) : base(message)
        {
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="message"></param>
        /// <param name="inner"></param>
        public IonLoggerConfigException(string message, Exception inner) : base(message, inner)
        {
        }
    }
}
