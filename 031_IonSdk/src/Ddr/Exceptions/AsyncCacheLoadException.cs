using System;

namespace Ion.Sdk.Ddr.Exceptions
{
    /// <summary>
    /// Raised by a data provider when a model could not be served from its cache or its source.
    /// </summary>
    public class AsyncCacheLoadException : Exception
    {
        public AsyncCacheLoadException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
