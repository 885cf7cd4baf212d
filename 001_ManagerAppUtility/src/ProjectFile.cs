/*
 * Wraps one project file path as a value whose equality ignores letter case. The project name
 * comes from the file name, and a path relative to a base folder is kept when one is given. Exists
 * stores a file-not-found message under ProjectName in the inherited error store. IsValid checks a
 * path's extension without building an instance.
 */
using System;
using System.IO;
using ResourceDealer.Properties;

namespace Manager.AppUtility
{
    public class ProjectFile : DataErrorInfo
    {
        public const string FileExtension = "padfx";

        private readonly string filenameWithPath;

        private readonly int hashCode;

        public string FilenameWithPath => filenameWithPath;

        public string ProjectName { get; private set; }

        public string RelativePath { get; private set; }

        public ProjectFile(string filenameWithPath)
        {
            if (string.IsNullOrEmpty(filenameWithPath)) throw new ArgumentNullException(nameof(filenameWithPath));
            this.filenameWithPath = filenameWithPath;
            ProjectName = Path.GetFileNameWithoutExtension(FilenameWithPath);
            // The hash is computed once from the lower-cased path, so paths that differ only in
            // case share a hash, which matches Equals.
            hashCode = this.filenameWithPath.ToLower().GetHashCode();
        }

        public ProjectFile(string filenameWithPath, string baseFolderPath)
            : this(filenameWithPath)
        {
            var directoryName = Path.GetDirectoryName(filenameWithPath);
            // Example: base C:\Proj with file C:\Proj\Sub\a.padfx gives directory C:\Proj\Sub,
            // then \Sub, and the leading backslash is removed below to give Sub. With no base, the
            // whole directory is kept.
            var relativePath = (string.IsNullOrEmpty(baseFolderPath) ? directoryName : directoryName?.Replace(baseFolderPath, string.Empty)) ?? string.Empty;
            if (relativePath.StartsWith("\\"))
            {
                relativePath = relativePath.Remove(0, 1);
            }

            RelativePath = relativePath;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is ProjectFile projectFile)) return false;
            return string.Compare(projectFile.filenameWithPath, filenameWithPath, StringComparison.OrdinalIgnoreCase) == 0;
        }

        public override int GetHashCode()
        {
            return hashCode;
        }

        public bool Exists()
        {
            if (File.Exists(filenameWithPath)) return true;
            SetError(nameof(ProjectName), String.Format(ErrorMessages.FileNotFound, filenameWithPath));
            return false;
        }

        public static bool IsValid(string filenameWithPath, string extension)
        {
            // All dots are removed from extension first, so "padfx" and ".padfx" both compare as
            // ".padfx".
            return
                string.Compare(
                    Path.GetExtension(filenameWithPath),
                    $".{extension.Replace(".", "")}",
                    StringComparison.OrdinalIgnoreCase) == 0;
        }
    }
}
