using System;
using System.IO;

namespace Manager.Util
{
    public static class MFile
    {
        /// <summary>
        /// A name for a new file beside the given one that no file has yet: "a.padfx" gives "a (1).padfx", or
        /// "a (2).padfx" when that exists too.
        /// </summary>
        public static string GetNewFileName(string path)
        {
            string folder = Path.GetDirectoryName(path) ?? string.Empty;
            string name = Path.GetFileNameWithoutExtension(path);
            string extension = Path.GetExtension(path);
            string newPath = path;
            for (int i = 1; File.Exists(newPath); i++)
            {
                newPath = Path.Combine(folder, $"{name} ({i}){extension}");
            }

            return newPath;
        }

        /// <summary>
        /// Creates a new empty folder in the temp folder and gives its path.
        /// </summary>
        public static string CreateTemporaryDirectory()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }
    }
}
