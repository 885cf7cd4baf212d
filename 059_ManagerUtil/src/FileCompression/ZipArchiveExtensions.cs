using System.IO.Compression;

namespace Manager.Util
{
    public static class ZipArchiveExtensions
    {
        /// <summary>
        /// Creates the entry with '/' as its path separator, whichever separator the name was given with.
        /// </summary>
        public static ZipArchiveEntry CreateEntryWithStandardizedPath(this ZipArchive archive, string entryName)
        {
            return archive.CreateEntry(entryName.Replace('\\', '/'));
        }
    }
}

namespace Manager.Util.FileCompression
{
    // Imported by files that use the zip extensions above.
    internal static class NamespaceMarker
    {
    }
}
