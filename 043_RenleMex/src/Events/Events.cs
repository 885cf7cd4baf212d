/*
 * Event types of the cache and sync agent, each a sealed EventBase whose payload is a named tuple
 * or a single status. The constructors only pack their arguments into that payload, so subscribers
 * read the values through Payload's element names.
 */
namespace RenleMex.Events
{
    using Ion.Tools.Results;


    public sealed class FileStatusChanged:
        EventBase<(ICacheOperations Cache, ICachedFile Cachedfile, FileStatus Status)>
    {
        public FileStatusChanged(ICacheOperations cache, ICachedFile cachedfile, FileStatus status)
            : base((cache, cachedfile, status))
        {
        }
    }


    public sealed class FileSyncError:
        EventBase<(ICacheOperations Cache, ICachedFile Cachedfile, Error Error)>
    {
        public FileSyncError(ICacheOperations cache, ICachedFile cachedfile, Error error)
            : base((cache, cachedfile, error))
        {
        }
    }


    /// <summary>
    /// Total is nullable, so a subscriber computing a fraction from Current must handle a null
    /// Total.
    /// </summary>
    public sealed class FileProgressChanged:
        EventBase<(ICacheOperations Cache, ICachedFile Cachedfile, long Current, long? Total)>
    {
        public FileProgressChanged(ICacheOperations cache, ICachedFile cachedfile, long current, long? total)
            : base((cache, cachedfile, current, total))
        {
        }
    }


    public sealed class CloudStatusChanged:
        EventBase<CloudStatus>
    {
        public CloudStatusChanged(CloudStatus status)
            : base(status)
        {
        }
    }


    public sealed class SyncAgentStatusChanged:
        EventBase<(ISyncAgent Agent, SyncAgentStatus Status)>
    {
        /// <summary>
        /// Unlike the other events, this one takes the whole tuple rather than its separate parts.
        /// </summary>
        public SyncAgentStatusChanged((ISyncAgent Agent, SyncAgentStatus Status) payload)
            : base(payload)
        {
        }
    }
}
