/*
 * Errors carry a message, a numeric status, an optional exception and a Message type, and can be
 * built up by chaining. Constructors funnel into the (string, int) one, so Message and Status are
 * always set there, while Exception and MessageType are only filled by the overloads that take
 * them. Nested causes go into their own Reasons list, separate from the reasons of a Result.
 */
using System;
using System.Collections.Generic;

namespace Ion.Tools.Results
{
    /// <summary>
    /// A failure reason with a numeric status (negative HTTP-like codes, -1 for unspecified).
    /// </summary>
    public class Error : Reason
    {
        public Error(string message, int status = -1)
        {
            Message = message;
            Status = status;
        }

        /// <summary>
        /// A null exception gives a null Message and a null Exception rather than throwing.
        /// </summary>
        public Error(Exception exception, int status)
            : this(exception?.Message, status)
        {
            Exception = exception;
        }

        public Error(Message message, int status)
            : this(message?.Text, status)
        {
            // A null Message leaves the text null and the type None; the other constructors also
            // leave MessageType at None, its default.
            MessageType = message?.Type ?? Results.Message.PredefinedType.None;
        }

        public Error(Message message, Exception exception)
            : this(message, -1)
        {
            Exception = exception;
        }

        public int Status { get; }

        /// <summary>
        /// The code the error was made with (its status).
        /// </summary>
        public int MessageCode => Status;

        public Exception Exception { get; }

        public Message.PredefinedType MessageType { get; }

        /// <summary>
        /// Causes added by CausedBy, each a plain Error with status -1.
        /// </summary>
        public List<Error> Reasons { get; } = new List<Error>();

        public Error WithMetadata(string key, object value)
        {
            // Uses the indexer, so a key that already exists is overwritten instead of throwing.
            Metadata[key] = value;
            return this;
        }

        public Error WithMessage(string message)
        {
            // Replaces the text set by the constructor; Status and the other values stay as they
            // were.
            Message = message;
            return this;
        }

        public Error CausedBy(string message)
        {
            Reasons.Add(new Error(message));
            return this;
        }

        public Error CausedBy(Exception exception)
        {
            Reasons.Add(new Error(exception, -1));
            return this;
        }

        /// <summary>
        /// The predefined errors below all use the default status -1 except TokenError.
        /// </summary>
        public class FileNotFound : Error
        {
            public FileNotFound() : base("File not found") { }
        }

        public class DownloadFailed : Error
        {
            public DownloadFailed() : base("Download failed") { }
        }

        public class DataIntegrityCheckFailed : Error
        {
            public DataIntegrityCheckFailed() : base("Data integrity check failed") { }
        }

        public class OperationCanceledError : Error
        {
            public OperationCanceledError() : base("Operation canceled") { }
        }

        public class CommunicationFailure : Error
        {
            public CommunicationFailure() : base("Communication failure") { }
        }

        public class ValueMissing : Error
        {
            public ValueMissing() : base("Value missing") { }
        }

        public class InstrumentNotCompatible : Error
        {
            public InstrumentNotCompatible() : base("Instrument not compatible") { }
        }

        /// <summary>
        /// No valid access token could be had; status as an unauthorized request.
        /// </summary>
        public class TokenError : Error
        {
            public TokenError() : base("Access token error", -401) { }
        }
    }
}
