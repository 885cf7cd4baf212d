/*
 * Wraps a version string in one newline-terminated .Version[...] line, inserting the text
 * unchanged.
 */
using System.Text;

namespace InterLayer.Overloaders
{
    public static class VersionExporterHelper
    {
        public static string ToVersionTextStructure(string version)
        {
            StringBuilder sb = new StringBuilder();
            string line = ".Version[" + version + "]";
            sb.AppendLine(line);

            return sb.ToString();
        }
    }
}
