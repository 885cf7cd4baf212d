/*
 * Exception types for the Delta auto-test flow, each deriving directly from Exception and
 * supplying a fixed default message. Most also have overloads for a custom message and for
 * wrapping an inner exception, so callers can keep the underlying cause.
 */
using System;

namespace Ion.Sdk.Delta.Exceptions
{
        /// <summary>
        /// Has only the parameterless constructor, so its message cannot be changed and no inner
        /// exception can be attached.
        /// </summary>
        public class IppMismatchException : Exception
        {
            public IppMismatchException() : base("Attemping to use wrong IPP file. Matching IPP is not loaded")
            {

            }
        }
        /// <summary>
        /// Download failures carry the same fixed message whether or not the underlying exception
        /// is wrapped.
        /// </summary>
        public class DeltaAutoTestDownloadException : Exception
        {
            public DeltaAutoTestDownloadException() : base("Exception while downloading IPP")
            {

            }
            public DeltaAutoTestDownloadException(Exception innerException) : base("Exception while downloading IPP", innerException)
            {

            }

        }

        /// <summary>
        /// The string overload replaces the default message entirely and does not take an inner
        /// exception.
        /// </summary>
        public class DeltaAutoTestCoreTranslateException : Exception
        {

            public DeltaAutoTestCoreTranslateException(string exceptionString) : base(exceptionString)
            {

            }

            public DeltaAutoTestCoreTranslateException() : base("Exception while building DeltaAutoTestGroup")
            {

            }

            public DeltaAutoTestCoreTranslateException(Exception innerException) : base("Exception while building DeltaAutoTestGroup", innerException)
            {

            }

        }

        /// <summary>
        /// Offers the same three constructor shapes as the translate exception, with a
        /// parsing-specific default message.
        /// </summary>
        public class DeltaAutoTestJsonParsingException : Exception
        {
            public DeltaAutoTestJsonParsingException(string exceptionString) : base(exceptionString)
            {

            }
            public DeltaAutoTestJsonParsingException() : base("Exception while parsing Ipp file from stream")
            {

            }

            public DeltaAutoTestJsonParsingException(Exception innerException) : base("Exception while parsing Ipp file from stream", innerException)
            {

            }

        }

        /// <summary>
        /// Raised for CRC errors; the string overload lets the caller put details in the message.
        /// </summary>
        public class DeltaAutoTestCrcException : Exception
        {
            public DeltaAutoTestCrcException(string exceptionString) : base(exceptionString)
            {

            }
            public DeltaAutoTestCrcException() : base("Error CRC")
            {

            }

            public DeltaAutoTestCrcException(Exception innerException) : base("Error CRC", innerException)
            {

            }

        }
}
