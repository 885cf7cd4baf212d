/*
 * Defines an exception type named for message boxes, with the usual set of constructors: plain,
 * message, composite-format, inner-exception, and a protected one for serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Manager.Util.Exceptions
{
    [Serializable]
    public class MessageBoxException
        : Exception
    {
        #region constr

        public MessageBoxException()
            : base()
        {
        }

        public MessageBoxException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// A call with only one string binds to the message overload, so braces in it are kept
        /// literally; here string.Format throws FormatException if a placeholder index exceeds
        /// args.
        /// </summary>
        public MessageBoxException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }

        public MessageBoxException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        public MessageBoxException(string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
        {
        }

        /// <summary>
        /// Lets the [Serializable] exception be rebuilt from SerializationInfo, restoring message
        /// and inner exception through the base class.
        /// </summary>
        protected MessageBoxException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

    }
}
