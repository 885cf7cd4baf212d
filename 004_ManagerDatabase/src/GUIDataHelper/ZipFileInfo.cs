/*
 * Wraps a zip container file and reads and edits its entries: attachments, XML reports under a
 * reports folder, and a structure check on the root .padf entry. Each method opens a new
 * ZipArchive on the file named by FileInfo, works on it, and disposes it before returning, so no
 * archive stays open between calls. TempFileInfo holds a working copy. Save copies that copy over
 * FileInfo and then clears it. CreateTempFileInfo sets both to the same file, so assign a
 * different FileInfo (as SaveToFile does) before Save if a copy is wanted.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using System.Xml.Linq;
using InterLayer.BaseClasses;
using Manager.AppUtility;
using Manager.Database.StructureHelper;
using Manager.Util;
using Manager.WindowsComponents;
using ResourceDealer;

namespace Manager.Database.GUIDataHelper
{
    [Serializable]
    public class ZipFileInfo : IDisposable
    {
        private FileInfo fileInfo;
        public ZipArchive ZipArchive { get; set; }
        /// <summary>
        /// Pending working copy for Save to write over fileInfo. Null means nothing is pending, and
        /// Save then does nothing.
        /// </summary>
        private FileInfo tempFileInfo;
        private bool isVirtual = false;

        public FileInfo FileInfo
        {
            get => fileInfo;
            set => fileInfo = value;
        }

        public FileInfo TempFileInfo
        {
            get => tempFileInfo;
            set => tempFileInfo = value;
        }

        public bool IsVirtual
        {
            get => isVirtual;
            set => isVirtual = value;
        }

        public ZipFileInfo(FileInfo file)
        {
            fileInfo = file;
        }

        public ZipFileInfo(FileInfo fInfo, ZipArchive zipFile)
        {
            ZipArchive = zipFile;
            fileInfo = fInfo;
        }

        public ZipFileInfo()
        {
        }
        public ZipFileInfo(FileInfo fileInfo, bool isVirtual) : this(fileInfo)
        {
            this.isVirtual = isVirtual;
        }
        // Extended Constructor with Temp info

        public static ZipFileInfo CreateTempFileInfo(FileInfo file, bool isVirtual = false)
        {

            // Object initializer sets the private field directly, so FileInfo and TempFileInfo are
            // the same file until one of them is reassigned.
            return new ZipFileInfo(file, isVirtual)
            {
                tempFileInfo = file,
            };
        }

        /// <summary>
        /// Rebuilds the archive entry by entry into a new archive at the destination.
        /// FileMode.Create overwrites any file already there. Entry names and their order are kept.
        /// </summary>
        public static void CopyZipFile(FileInfo sourceFileInfo, FileInfo destinationFileInfo)
        {
            using (ZipArchive existingZipArchive = new ZipArchive(new FileStream(sourceFileInfo.FullName, FileMode.Open), ZipArchiveMode.Read))
            {
                using (ZipArchive destinationArchive = new ZipArchive(new FileStream(destinationFileInfo.FullName, FileMode.Create), ZipArchiveMode.Create))
                {
                    foreach (ZipArchiveEntry entry in existingZipArchive.Entries)
                    {
                        // Each entry is fully decompressed into memory before it is written, so
                        // memory use grows with the largest entry.
                        using (MemoryStream memory = new MemoryStream())
                        {

                            using (Stream stream = entry.Open())
                            {
                                stream.CopyTo(memory);
                            }
                            // Rewind after the copy, otherwise CopyTo would start at the end of
                            // the buffer and write nothing.
                            memory.Position = 0;

                            using (Stream streamToWriteTo = destinationArchive.CreateEntryWithStandardizedPath(entry.FullName).Open())
                            {
                                memory.CopyTo(streamToWriteTo);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Tries to open the file with FileShare.None, which fails with IOException while any other
        /// handle is open. FileNotFoundException derives from IOException, so a missing file also
        /// returns true. Other exception types, such as UnauthorizedAccessException, propagate to
        /// the caller.
        /// </summary>
        public static bool IsFileInUse(FileInfo file)
        {
            try
            {
                using (file.Open(FileMode.Open, FileAccess.Read, FileShare.None))
                { }
            }
            catch (IOException)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Does nothing when no working copy is pending. Otherwise it copies the working copy over
        /// the target and clears the pending state, so a second call is a no-op.
        /// </summary>
        public void Save()
        {
            if (tempFileInfo == null)
            {
                return;
            }
            try
            {
                // Paths are compared after making them absolute, trimming a trailing separator and
                // ignoring case. So "C:\Data\a.zip" and "c:\data\A.ZIP\" count as one file and no
                // self-copy is tried.
                if (!string.Equals(System.IO.Path.GetFullPath(tempFileInfo.FullName).TrimEnd(System.IO.Path.DirectorySeparatorChar),
                    System.IO.Path.GetFullPath(fileInfo.FullName).TrimEnd(System.IO.Path.DirectorySeparatorChar),
                    StringComparison.OrdinalIgnoreCase))
                {
                    tempFileInfo.CopyTo(fileInfo.FullName, true);
                }
                // Cleared only after a successful copy. If CopyTo throws, this line is skipped and
                // tempFileInfo stays set, so Save can be called again.
                tempFileInfo = null;
            }
            catch (Exception e)
            {

                // The error is logged and then rethrown, so callers still see the exception.
                MLogger.ShowErrorinDebug("Error saving file  --> " + e.StackTrace);
                throw;
            }

        }

        /// <summary>
        /// Retargets this object at pathname and writes the pending working copy there. With no
        /// working copy pending, only FileInfo changes.
        /// </summary>
        public void SaveToFile(string pathname)
        {
            FileInfo = new FileInfo(pathname);
            Save();
        }

        /// <summary>
        /// Stores the file under the attachment folder with a unique key prefixed to its name and
        /// returns the new entry's full name. When the else branch shows the info message, it
        /// returns null.
        /// </summary>
        public string AddAttachment(FileInfo attachedFile)
        {
            var filePath = attachedFile.FullName;
            var attachmentFolderName = Constants.ATTACHMENT_FOLDER;
            // ZipArchive disposes the FileStream it is given, so the file handle closes when this
            // using block ends. This holds for every archive opened in this class.
            using (var zip = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
            {
                if (zip.GetEntry(attachmentFolderName + "\\" + attachedFile.Name) == null)
                {
                    var entry = zip.CreateEntryWithStandardizedPath(attachmentFolderName + "\\" + DatabaseUtils.GetUniqueKey() + "_" + attachedFile.Name);
                    using (Stream writer = entry.Open())
                    using (var source = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                        source.CopyTo(writer);
                    return entry.FullName;
                }
                else
                {
                    Prompt.ShowMessageBoxInfo(ResourceDealer.Properties.Messages.AttachmentExists);
                }

            }

            return null;
        }

        /// <summary>
        /// Serializes the document to a string first, then writes it as an entry under "reports\" +
        /// fileName in the archive at FileInfo. The write goes to FileInfo, not to the working
        /// copy.
        /// </summary>
        public void AddXMLReport(XDocument xDoc, String fileName)
        {
            try
            {
                StringWriter sw = new Utf8StringWriter();
                xDoc.Save(sw, SaveOptions.None);

                // Opened in Update mode so the report entry can be added.
                using (ZipArchive archive = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
                {
                    using (Stream writer = archive.CreateEntryWithStandardizedPath(@"reports\" + fileName).Open())
                    using (var streamWriter = new StreamWriter(writer, Encoding.UTF8))
                    {
                        streamWriter.Write(sw.ToString());
                    }
                }
            }
            catch (Exception e)
            {
                // Failures are only logged, not rethrown, and Save below still runs afterwards.
                MLogger.WriteError("Error AddXMLReport file", e, true);

            }

            Save();
        }

        /// <summary>
        /// Extracts one entry into directoryToExtract, keeping its relative path with forward
        /// slashes turned into backslashes. For example "attachments/x.pdf" with "C:\tmp" becomes
        /// "C:\tmp\attachments\x.pdf". Returns null and a size of 0 when no entry matches.
        /// </summary>
        public string ExtractAttachment(string filepath, string directoryToExtract, out long UncompressedFileSize)
        {

            var destinationFile = Path.Combine(directoryToExtract, filepath.Replace(@"/", @"\"));
            UncompressedFileSize = 0;
            using (var zip = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open)))
            {
                // Entry names may be stored with either separator, so the name is tried as given
                // and then with backslashes.
                var entry = zip.GetEntry(filepath) ?? zip.GetEntry(filepath.Replace(@"/", @"\"));
                if (entry == null)
                {
                    return null;
                }
                if (!Directory.Exists(Path.GetDirectoryName(destinationFile)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(destinationFile));
                }

                // The overwrite flag replaces an existing file at the destination.
                entry.ExtractToFile(destinationFile, true);
                // Entry.Length is the uncompressed size, not the compressed size.
                UncompressedFileSize = entry.Length;
            }

            return destinationFile;
        }
        /// <summary>
        /// Returns true when an entry named directoryName plus name exists. The combined path is
        /// tried as produced by Path.Combine and then with forward slashes.
        /// </summary>
        public bool IsFileNameExcepted(String directoryName, String name)
        {
            using (ZipArchive archive = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open)))
            {
                var entry = archive.GetEntry(Path.Combine(directoryName, name)) ??
                            archive.GetEntry(Path.Combine(directoryName, name).Replace(@"\", @"/"));
                return entry != null;
            }
        }

        /// <summary>
        /// Builds one header per report entry by loading the entry as XML and reading its creation
        /// date, creator structure object id, name, id and culture.
        /// </summary>
        public ReportInfoCollection GetReportInfoList()
        {
            ReportInfoCollection returnValue = new ReportInfoCollection();
            using (ZipArchive archive = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open)))
            {
                foreach (ZipArchiveEntry entry in archive.Entries)
                {
                    // Matches files directly or deeper under "reports/". Names ending in "/" are
                    // directory entries and are skipped.
                    if (!entry.FullName.EndsWith("/") && entry.FullName.StartsWith(@"reports/"))
                    {
                        try
                        {
                            using (var stream = entry.Open())
                            {
                                XDocument reportDocument = XDocument.Load(stream);
                                var creationDate = ReportXDocumentHelper.getCreationDate(reportDocument);
                                var reportCreatorStructureElement = ReportXDocumentHelper.GetReportCreatorStructureObjectId(reportDocument);
                                var reportName = ReportXDocumentHelper.GetReportName(reportDocument);
                                var reportId = ReportXDocumentHelper.GetReportId(reportDocument);
                                var culture = ReportXDocumentHelper.GetCulture(reportDocument);
                                returnValue.Add(new ReportHeaderInformation(entry.FullName, creationDate, reportCreatorStructureElement, reportName, reportId, culture));
                            }
                        }
                        catch (Exception e)
                        {
                            // A report that fails to parse is logged and left out, and the loop
                            // goes on with the remaining entries.
                            MLogger.WriteError("Cannot add report to list", e, true);

                        }
                    }
                }
            }

            return returnValue;
        }

        /// <summary>
        /// fileName must be the exact stored entry name, for example the FullName from
        /// GetReportInfoList. For an unknown name GetEntry returns null and the Open call throws.
        /// </summary>
        public XDocument GetXMLReportFile(string fileName)
        {
            using (ZipArchive archive = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open)))
            {
                using (Stream stream = archive.GetEntry(fileName).Open())
                {
                    return XDocument.Load(stream);
                }
            }
        }

        /// <summary>
        /// Returns false when the file does not exist or has no .padf entry. Otherwise the result
        /// depends on the first entry whose name ends in .padf, compared case-insensitively.
        /// "model.padf" gives true, because the name has no "/". "sub/model.padf" gives false.
        /// </summary>
        public bool CheckFileStructure()
        {
            if (!File.Exists(fileInfo.FullName))
            {
                return false;
            }

            using (ZipArchive archive = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open), ZipArchiveMode.Read))
            {
                // check if padf is in root
                return archive.Entries.FirstOrDefault(x => x.FullName.ToLower().EndsWith(".padf"))?.FullName.Contains("/") == false;
            }
        }

        public void Dispose()
        {

        }

        /// <summary>
        /// Removes the entry named filePath, trying the name as given, then with backslashes, then
        /// with forward slashes. It does nothing for a null or empty path or when no spelling
        /// matches.
        /// </summary>
        public void RemoveAttachment(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return;
            }
            using (var zip = new ZipArchive(new FileStream(fileInfo.FullName, FileMode.Open), ZipArchiveMode.Update))
            {
                var entry = zip.GetEntry(filePath) ?? zip.GetEntry(filePath.Replace(@"/", @"\")) ??
                            zip.GetEntry(filePath.Replace(@"\", @"/"));
                if (entry == null)
                {
                    return;
                }
                entry.Delete();
            }
        }
    }
}
