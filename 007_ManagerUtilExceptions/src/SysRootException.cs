/*
 * Defines an exception type named for the system root, with the same constructor set as
 * MessageBoxException: empty, message, formatted message, inner exception, and serialization.
 */
using System;
using System.Runtime.Serialization;

namespace Manager.Util.Exceptions
{
    [Serializable]
    public class SysRootException
        : Exception
    {
        #region constr

        public SysRootException()
            : base()
        {
        }

        public SysRootException(string message)
            : base(message)
        {
        }

        public SysRootException(string format, params object[] args)
            : base(string.Format(format, args))
        {
        }

        public SysRootException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        /// <summary>
        /// The message is built by string.Format before the base constructor runs, so a malformed
        /// format string raises FormatException and the inner exception is never attached.
        /// </summary>
        public SysRootException(string format, Exception innerException, params object[] args)
            : base(string.Format(format, args), innerException)
        {
        }

        /// <summary>
        /// The protected serialization constructor is required for the [Serializable] attribute to
        /// round-trip this type.
        /// </summary>
        protected SysRootException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion

    }
}
