using System.Collections.Generic;

namespace Ion.Tools.Results
{
    /// <summary>
    /// Common part of errors and warnings: a message and free metadata.
    /// </summary>
    public abstract class Reason
    {
        public string Message { get; protected set; }

        public Dictionary<string, object> Metadata { get; } = new Dictionary<string, object>();

        public override string ToString()
        {
            return $"{GetType().Name}: {Message}";
        }
    }
}
