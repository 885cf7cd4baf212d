using System.IO;
using System.IO.Compression;
using System.Text;

namespace Manager.Util
{
    /// <summary>
    /// Small zip-file helpers.
    /// </summary>
    public static class MZip
    {
        /// <summary>
        /// Writes the text as UTF-8 into the entry of that name in the zip file, replacing an entry of the same name;
        /// the zip file (and its folder) is created when missing.
        /// </summary>
        public static void AddTextToZip(string text, string entryName, string zipFilePath)
        {
            var folder = Path.GetDirectoryName(zipFilePath);
            if (!string.IsNullOrEmpty(folder))
            {
                Directory.CreateDirectory(folder);
            }
            using (var archive = ZipFile.Open(zipFilePath, File.Exists(zipFilePath) ? ZipArchiveMode.Update : ZipArchiveMode.Create))
            {
                archive.GetEntry(entryName)?.Delete();
                using (var writer = new StreamWriter(archive.CreateEntry(entryName).Open(), new UTF8Encoding(false)))
                {
                    writer.Write(text);
                }
            }
        }
    }
}
