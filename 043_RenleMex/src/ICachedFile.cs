namespace RenleMex
{
    using System;


    /// <summary>
    /// Index entry of a cached cloud file. Version above CloudVersion means a local change not yet
    /// uploaded.
    /// </summary>
    public interface ICachedFile
    {
        string Fullname { get; }
        string Filename { get; }
        string ProjectKey { get; }
        int Version { get; }
        int CloudVersion { get; }
        DateTime? LastModifiedAt { get; }
        DateTime? LastSyncStartAt { get; }
        long FileSize { get; }
        string Hash { get; }
    }
}
