using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Util;

namespace Manager.Database.Autotests
{
    /// <summary>
    /// An autotest template file (.atmpx): a zip whose data source (the .padf entry) holds the template's header.
    /// </summary>
    public class AutotestTemplate
    {
        public AutotestTemplate(string path)
        {
            FileArchiveInfo = new ZipFileInfo(new FileInfo(path));
            using (var zip = new ZipArchive(new FileStream(path, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = zip.Entries.FirstOrDefault(a => a.FullName.EndsWith(".padf", StringComparison.OrdinalIgnoreCase))
                    ?? throw new InvalidDataException("The autotest file holds no data source (.padf).");
                using (Stream stream = entry.Open())
                {
                    Header = new ATTemplateHeader(XDocument.Load(stream).Root.Element(MStructure.Header.StringValue));
                }
            }
        }

        public ZipFileInfo FileArchiveInfo { get; }

        public ATTemplateHeader Header { get; }
    }
}
