using System;
using System.Collections.Generic;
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

        /// <summary>
        /// The autotests of the template.
        /// </summary>
        public List<Autotest> AutotestItems { get; } = new List<Autotest>();

        /// <summary>
        /// Changed since it was opened or saved.
        /// </summary>
        public bool Modified { get; set; }

        public void SetModified()
        {
            Modified = true;
        }

        /// <summary>
        /// The folder of the images inside the .atmpx.
        /// </summary>
        public string ImagePath => "Images";

        /// <summary>
        /// The entry name under which an image file of this name is stored in the template.
        /// </summary>
        public string CreateImageResourcePath(AutotestTemplate template, string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                throw new ArgumentException("No image file name.", nameof(fileName));
            return MPath.NormalizePath(Path.Combine(template.ImagePath, fileName));
        }
    }
}
