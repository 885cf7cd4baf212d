/*
 * Declares abstractions for files, file services and file collections, and a FileService that
 * creates local files with or without a location. LocalFile.From resolves a path against the
 * current directory into an absolute file Uri, overwrites that same instance's Location, and
 * returns the instance itself rather than a new one.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Ion.Tools.Common;

public interface IFile
{
    Uri Location { get; }

    IFile From(string path);
}

public interface IFileService
{
    string Name { get; }
}

public interface IRecentFoldersCollection : ICollection<IFile>
{
}

public interface IRecentFilesCollection : ICollection<IFile>
{
}

public interface ISampleFilesCollection : IReadOnlyCollection<IFile>
{
}

/// <summary>
/// Files on this computer's file system.
/// </summary>
public class FileService : IFileService
{
    public string Name => "Computer";

    public IFile CreateFileInstance() => new LocalFile(null);

    public IFile CreateFileInstance(Uri location) => new LocalFile(location);

    private sealed class LocalFile : IFile
    {
        public LocalFile(Uri location)
        {
            Location = location;
        }

        public Uri Location { get; private set; }

        public IFile From(string path)
        {
            Location = new Uri(Path.GetFullPath(path));
            return this;
        }
    }
}
