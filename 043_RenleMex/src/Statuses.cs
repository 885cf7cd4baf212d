namespace RenleMex
{
    /// <summary>
    /// State of the sync agent. Inactive and Busy are the names the manager uses for Stopped and
    /// Working.
    /// </summary>
    public enum SyncAgentStatus
    {
        Stopped,
        Inactive = Stopped,
        Idle,
        Working,
        Busy = Working,
        Error
    }


    public enum CloudStatus
    {
        Checking,
        Offline,
        Online,
        PendingUpdate,
        UpToDate
    }


    public enum FileStatus
    {
        UpToDate,
        PendingUpload,
        PendingDownload,
        Uploading,
        Downloading,
        ResolvingConflict,
        VersionConflict,
        StorageQuotaExceeded,
        SyncError
    }
}
