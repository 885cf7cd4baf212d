/*
 * Copies attachment entries from one zip archive into another, opening the source file and the
 * target file in update mode. One overload copies every entry under the attachment and report
 * folders and returns a map from replaced target entry names to the source names that replaced
 * them; the other copies only a given list of entry names. In both, matching target entries are
 * deleted first and a new entry is written with a standardized path.
 */
using Manager.AppUtility;
using Manager.Util;
using Manager.Util.FileCompression;
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;

namespace Manager.Database.GUIDataHelper
{
    public static class ListTreeViewDataHelper
    {


        public static Dictionary<string, string> CopyAttachments(ZipFileInfo masterZipFile, ZipFileInfo targetZipFile)
        {
            // Keys compare ignoring case, so target names differing only in case share one map
            // slot.
            var RenamedFiles = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

            using (var fromZip = new ZipArchive(new FileStream(masterZipFile.FileInfo.FullName, FileMode.Open)))
            using (var toZip = new ZipArchive(new FileStream(targetZipFile.FileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
            {
                if (toZip.Entries.Any(a => a.Length == 0L && a.FullName.Contains(@"\")))
                    targetZipFile.Save();


                // Entries are chosen by name prefix, so anything nested under either folder is
                // included.
                var entries = fromZip.Entries.Where(entry => new[] { Constants.ATTACHMENT_FOLDER, Constants.ZIP_REPORTS_DIR }.Any(folder => entry.FullName.StartsWith(folder)));
                foreach (var att in entries)
                {
                    var originalName = MPath.GetOriginalFileName(att.FullName);
                    // A target entry matches when it has the same relative path or the same
                    // original file name ignoring case; ToList takes a snapshot because the loop
                    // deletes entries from the collection it is reading.
                    foreach (var fileParsed in toZip.Entries.Where(x => MPath.IsEqualRelativePath(att.FullName, x.FullName) || MPath.GetOriginalFileName(x.FullName).Equals(originalName, StringComparison.OrdinalIgnoreCase)).ToList())
                    {
                        if (!MPath.IsEqualRelativePath(att.FullName, fileParsed.FullName))
                        {
                            // Only matches found by original name under a different path are
                            // recorded, keyed by the old target name with the source path as
                            // value.
                            RenamedFiles[fileParsed.FullName] = att.FullName;
                        }
                        fileParsed.Delete();
                    }
                    // The source entry is buffered in memory and then written to the new target
                    // entry.
                    using (MemoryStream ms = new MemoryStream())
                    {
                        using (Stream attStream = att.Open())
                            attStream.CopyTo(ms);
                        // Rewinds the buffer, which would otherwise be read from its end and yield
                        // nothing.
                        ms.Position = 0;
                        using (var stream = toZip.CreateEntryWithStandardizedPath(att.FullName).Open())
                            ms.CopyTo(stream);
                    }
                }
            }
            // The map is returned after both archives are disposed, when the target changes have
            // been written.
            return RenamedFiles;
        }


        public static void CopyAttachments(ZipFileInfo masterZipFile, ZipFileInfo targetZipFile, IEnumerable<string> attachments)
        {
            // When both sides are the same archive, nothing is done and the file is not opened
            // twice.
            if (masterZipFile.Equals(targetZipFile))
            {
                return;
            }

            using (var fromZip = new ZipArchive(new FileStream(masterZipFile.FileInfo.FullName, FileMode.Open)))
            using (var toZip = new ZipArchive(new FileStream(targetZipFile.FileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
            {
                foreach (var att in attachments)
                {
                    if (toZip.Entries.Any(x => MPath.IsEqualRelativePath(att, x.FullName)))
                    {
                        // Every entry that matches by relative path is deleted, not only an exact
                        // name match.
                        foreach (var existing in toZip.Entries.Where(x => MPath.IsEqualRelativePath(att, x.FullName)).ToList())
                            existing.Delete();
                    }
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // GetEntry needs the exact entry name; if it is absent, the target entries
                        // deleted above are not replaced.
                        var zArchived = fromZip.GetEntry(att);
                        if (zArchived != null)
                        {
                            using (Stream attStream = zArchived.Open())
                                attStream.CopyTo(ms);
                            ms.Position = 0;
                            using (var stream = toZip.CreateEntryWithStandardizedPath(att).Open())
                                ms.CopyTo(stream);
                        }
                    }
                }
            }
        }
    }
}
