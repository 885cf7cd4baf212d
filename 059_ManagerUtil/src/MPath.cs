using System;
using System.IO;

namespace Manager.Util
{
    public static class MPath
    {
        /// <summary>
        /// A path inside a project file in one form: '/' as separator, no leading separator.
        /// </summary>
        public static string NormalizePath(string path)
        {
            return path?.Trim().Replace('\\', '/').TrimStart('/');
        }

        public static bool IsEqualRelativePath(string first, string second)
        {
            return string.Equals(NormalizePath(first), NormalizePath(second), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A cloud folder path of two parts: '/' between them (a backslash counts as '/' too) and at its end.
        /// </summary>
        public static string CombineDirectoryPath(string first, string second)
        {
            return ((first ?? "").Replace('\\', '/').TrimEnd('/') + "/" + (second ?? "").Replace('\\', '/').Trim('/')).TrimEnd('/') + "/";
        }

        /// <summary>
        /// The name an attachment had before its unique key prefix ("key_name") was put before it.
        /// </summary>
        public static string GetOriginalFileName(string path)
        {
            string name = Path.GetFileName(NormalizePath(path));
            int separator = name.IndexOf('_');
            return separator >= 0 ? name.Substring(separator + 1) : name;
        }
    }
}
