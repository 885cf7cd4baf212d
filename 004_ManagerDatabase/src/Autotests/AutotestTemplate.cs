using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Drawing;
using System.Text;
using InterLayer.BaseClasses.Regions;
using Manager.AppUtility;
using Manager.Database.Utility;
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
        /// <summary>
        /// The name of the data source entry of a new template.
        /// </summary>
        private const string DataSourceEntryName = "DataSource.padf";

        /// <summary>
        /// Opens a template: its header and autotests are read, and the file is copied to a temporary working
        /// archive that the editor changes until it is saved.
        /// </summary>
        public AutotestTemplate(string path)
        {
            Name = Path.GetFileNameWithoutExtension(path);
            FileArchiveInfo = new ZipFileInfo(new FileInfo(path)) { TempFileInfo = new FileInfo(CreateTempPath()) };
            File.Copy(path, FileArchiveInfo.TempFileInfo.FullName, true);
            using (var zip = new ZipArchive(new FileStream(path, FileMode.Open, FileAccess.Read), ZipArchiveMode.Read))
            {
                ZipArchiveEntry entry = zip.Entries.FirstOrDefault(a => a.FullName.EndsWith(".padf", StringComparison.OrdinalIgnoreCase))
                    ?? throw new InvalidDataException("The autotest file holds no data source (.padf).");
                XElement root;
                using (Stream stream = entry.Open())
                {
                    root = XDocument.Load(stream).Root;
                }
                Header = new ATTemplateHeader(root.Element(MStructure.Header.StringValue));
                dataSourceEntryName = entry.FullName;

                foreach (XElement xAutotest in root.Element(MStructure.Autotests.StringValue)?.Elements(MStructure.Autotest.StringValue) ?? Enumerable.Empty<XElement>())
                    AutotestItems.Add(ReadAutotest(xAutotest, zip));
            }
        }

        /// <summary>
        /// A new template for the data of the given region, kept in a temporary working archive until it is saved.
        /// </summary>
        public AutotestTemplate(SimpleRegion region)
        {
            Header = new ATTemplateHeader(DatasourceHelper.createNewHeader());
            Header.DatabaseRegion = region;
            dataSourceEntryName = DataSourceEntryName;
            FileArchiveInfo = ZipFileInfo.CreateTempFileInfo(new FileInfo(CreateTempPath()), true);
            WriteDataSource();
        }

        private readonly string dataSourceEntryName;

        public ZipFileInfo FileArchiveInfo { get; }

        /// <summary>
        /// The template's name: its file's name, or the name a new template was given.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Where in the cloud the template is kept; null for a file on this computer.
        /// </summary>
        public CloudFileInformation CloudFileInfo { get; set; }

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
        /// <summary>
        /// Writes the header and the autotests into the working archive and copies it to the given path, which
        /// becomes the template's file.
        /// </summary>
        public void Save(string path)
        {
            WriteDataSource();
            FileArchiveInfo.FileInfo = new FileInfo(path);
            Name = Path.GetFileNameWithoutExtension(path);
            FileArchiveInfo.IsVirtual = false;
            FileArchiveInfo.Save();
            foreach (Autotest autotest in AutotestItems)
                autotest.Modified = false;
            Modified = false;
        }

        private static string CreateTempPath()
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Constants.AUTOTEST_ZIP_FILE_EXTENSION);
        }

        /// <summary>
        /// &lt;Database&gt;&lt;Header/&gt;&lt;Autotests&gt;&lt;Autotest&gt;&lt;Steps&gt;&lt;Step&gt; with the name (the header step also the
        /// description and its image as Attachment, the entry name) and the step's AT_Command elements.
        /// </summary>
        private void WriteDataSource()
        {
            var xAutotests = new XElement(MStructure.Autotests.StringValue);
            foreach (Autotest autotest in AutotestItems)
            {
                var xSteps = new XElement(StepsElement);
                foreach (IATStep step in autotest.Steps)
                {
                    var xStep = new XElement(StepElement, new XElement(MStructure.Name.StringValue, step.Name ?? ""));
                    if (step is HeaderStep headerStep)
                    {
                        xStep.Add(new XElement(DescriptionElement, headerStep.Description ?? ""));
                        if (!string.IsNullOrEmpty(headerStep.Image?.ImageFileName))
                            xStep.Add(new XElement(MStructure.Attachment.StringValue, headerStep.Image.ImageFileName));
                    }
                    if (!string.IsNullOrEmpty(step.StepSettings.SwitchChannels))
                        xStep.Add(new XElement(SwitchChannelsElement, step.StepSettings.SwitchChannels));
                    for (int i = 0; i < step.Commands.Count; i++)
                        xStep.Add(((ATAbstractCommand)step.Commands[i]).ToXML(i));
                    xSteps.Add(xStep);
                }
                xAutotests.Add(new XElement(MStructure.Autotest.StringValue, xSteps));
            }

            var doc = new XDocument(new XDeclaration("1.0", "UTF-8", "yes"),
                new XElement("Database", new XElement(Header.Element), xAutotests));

            ZipArchiveMode mode = FileArchiveInfo.TempFileInfo.Exists ? ZipArchiveMode.Update : ZipArchiveMode.Create;
            using (var zip = new ZipArchive(new FileStream(FileArchiveInfo.TempFileInfo.FullName, FileMode.OpenOrCreate), mode))
            {
                zip.UpdateEntry(dataSourceEntryName, new MemoryStream(Encoding.UTF8.GetBytes(doc.Declaration + Environment.NewLine + doc.ToString())));
            }
            FileArchiveInfo.TempFileInfo.Refresh();
        }

        /// <summary>
        /// What WriteDataSource wrote: the first step is the header step, the last the footer step.
        /// </summary>
        private Autotest ReadAutotest(XElement xAutotest, ZipArchive zip)
        {
            var autotest = new Autotest(this);
            List<XElement> xSteps = xAutotest.Element(StepsElement)?.Elements(StepElement).ToList() ?? new List<XElement>();
            for (int i = 0; i < xSteps.Count; i++)
            {
                XElement xStep = xSteps[i];
                Step step;
                if (i == 0)
                {
                    var headerStep = new HeaderStep(autotest) { Description = (string)xStep.Element(DescriptionElement) };
                    string imageEntry = (string)xStep.Element(MStructure.Attachment.StringValue);
                    ZipArchiveEntry imageZipEntry = string.IsNullOrEmpty(imageEntry) ? null : zip.GetEntry(imageEntry);
                    if (imageZipEntry != null)
                    {
                        using (Stream stream = imageZipEntry.Open())
                        using (var memory = new MemoryStream())
                        {
                            stream.CopyTo(memory);
                            memory.Position = 0;
                            headerStep.Image = new ImageName { ImageFileName = imageEntry, Image = new Bitmap(Image.FromStream(memory)) };
                        }
                    }
                    step = headerStep;
                }
                else if (i == xSteps.Count - 1)
                    step = new FooterStep(autotest);
                else
                    step = new GeneralStep(autotest, false);

                step.Name = (string)xStep.Element(MStructure.Name.StringValue);
                step.StepSettings.SwitchChannels = (string)xStep.Element(SwitchChannelsElement);
                foreach (XElement xComm in xStep.Elements(MStructure.AT_Command.StringValue))
                    step.Commands.Add(ATAbstractCommand.FromXML(xComm, step.Commands));
                autotest.Steps.Add(step);
            }
            return autotest;
        }

        private const string StepsElement = "Steps";
        private const string StepElement = "Step";
        private const string DescriptionElement = "Description";
        private const string SwitchChannelsElement = "SwitchChannels";
    }
}
