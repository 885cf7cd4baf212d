using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;

namespace MlRep.Reader
{
    /// <summary>
    /// A report template (a file of ReportVariations): the certificate it is for, its name and language; it keeps
    /// the template archive open until disposed.
    /// </summary>
    public class ReportEntity : IDisposable
    {
        internal ReportEntity(ZipArchive archive, string templateEnumId, string templateName, string templateLanguage)
        {
            Archive = archive;
            TemplateEnumId = templateEnumId;
            TemplateName = templateName;
            TemplateLanguage = templateLanguage;
        }

        public ZipArchive Archive { get; private set; }

        /// <summary>
        /// Id of the certificate (as text).
        /// </summary>
        public string TemplateEnumId { get; }

        public string TemplateName { get; }

        /// <summary>
        /// Culture name, e.g. "en-GB".
        /// </summary>
        public string TemplateLanguage { get; }

        public void Dispose()
        {
            Archive?.Dispose();
            Archive = null;
        }
    }

    /// <summary>
    /// Reads report templates: a zip whose entry "Report.xml" is
    /// &lt;Report TemplateEnumId="65" TemplateName="..." TemplateLanguage="en-GB" /&gt;.
    /// </summary>
    public class MlReportProjectExtractor
    {
        public const string ReportEntryName = "Report.xml";

        public ReportEntity GetReportFromArchiveStream(Stream stream)
        {
            var archive = new ZipArchive(stream, ZipArchiveMode.Read, true);
            try
            {
                var entry = archive.Entries.FirstOrDefault(x => x.FullName == ReportEntryName)
                    ?? throw new InvalidDataException("The template has no " + ReportEntryName);
                XElement report;
                using (var entryStream = entry.Open())
                {
                    report = XElement.Load(entryStream);
                }
                return new ReportEntity(archive, (string)report.Attribute("TemplateEnumId"), (string)report.Attribute("TemplateName"), (string)report.Attribute("TemplateLanguage"));
            }
            catch
            {
                archive.Dispose();
                throw;
            }
        }
    }
}
