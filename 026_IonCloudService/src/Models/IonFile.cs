/*
 * Adds a cloud file's hash, size and version to the id, path, name and dates shared with folders.
 */
using System;
using Ion.Cloud.Service.Models.BaseModels;

namespace Ion.Cloud.Service.Models;

/// <summary>
/// A file in the cloud with its current version, size and SHA-256.
/// </summary>
public class IonFile : IonFileFolder
{
    /// <summary>
    /// Without a project key the file lies outside any project, so IsProject is false.
    /// </summary>
    public IonFile(string id, string path, string name, string sha256, DateTime? created, DateTime? modified, long size, int version)
        : this(null, id, path, name, sha256, created, modified, size, version)
    {
    }

    public IonFile(string rootUrlKey, string id, string path, string name, string sha256, DateTime? created, DateTime? modified, long size, int version)
        : base(rootUrlKey, id, path, name, created, modified)
    {
        // Hash holds the SHA-256 value exactly as it was given.
        Hash = sha256;
        Size = size;
        Version = version;
    }

    public string Hash { get; }

    public long Size { get; }

    public int Version { get; }
}
