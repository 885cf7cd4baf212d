using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;

namespace Manager.Database.Utility
{
    public static class ArchiveExtensions
    {
        /// <summary>
        /// Removes the entry of this name (all of them, if it stands more than once); none is no error.
        /// </summary>
        public static void RemoveEntry(this ZipArchive zipArchive, string entryName)
        {
            ZipArchiveEntry entry;
            while ((entry = zipArchive.GetEntry(entryName)) != null)
            {
                entry.Delete();
            }
        }

        /// <summary>
        /// Writes the entry of this name with the content of the stream, replacing one that is there.
        /// </summary>
        public static void UpdateEntry(this ZipArchive zipArchive, string entryName, Stream content)
        {
            if (zipArchive.Mode == ZipArchiveMode.Update)
            {
                zipArchive.RemoveEntry(entryName);
            }
            using (Stream entryStream = zipArchive.CreateEntry(entryName).Open())
            {
                content.Position = 0;
                content.CopyTo(entryStream);
            }
        }

        /// <summary>
        /// The image encoded in the format, in a stream at its start.
        /// </summary>
        public static Stream ToStream(this Image image, ImageFormat format)
        {
            var stream = new MemoryStream();
            image.Save(stream, format);
            stream.Position = 0;
            return stream;
        }

        public static string RemoveCarriageReturn(this string text)
        {
            return text.Replace("\r", "");
        }
    }
}
