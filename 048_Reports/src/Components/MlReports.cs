/*
 * Builds an in-memory list of report variations and writes an index of them. Both paths scan every
 * file in the ReportVariations folder under the startup path and open each one as an archive to
 * extract its ReportEntity. The instance path pairs each variation with every loaded plugin whose
 * certificate id matches, so one file can yield several entries or none. The static path writes
 * one Report element per file whose certificate exists, CRC-stamps the XML, and zips it to
 * Reports/MlReports.dat. LazyMlReports shares a single list, built on first access.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml.Linq;
using InterLayer.InterLayer;
using Manager.Util;
using Manager.WindowsComponents;
using MlRep.Reader;
using Reports.Interfaces;

namespace Reports.Components
{
    public class MlReports : List<MlReport>
    {
        #region public methods

        #region static

        #endregion

        #region instance methods

        /// <summary>
        /// The list is filled here, so each new instance rescans the variation folder. The wait
        /// cursor stays up until the scan ends.
        /// </summary>
        public MlReports()
        {
            using (new WaitCursor())
            {
                if (Count == 0)
                {
                    CreateList();
                }
            }
        }
        #endregion

        #endregion

        #region static fields

        private static readonly string MlReportsFile = "MlReports.dat";
        private static readonly string MlReportVariatonDir = "ReportVariations";
        /// <summary>
        /// Full path of the zip that receives the index, for example
        /// &lt;startup&gt;\Reports\MlReports.dat.
        /// </summary>
        private static readonly string _MlReportsFile = Path.Combine(Application.StartupPath, "Reports", MlReportsFile);
        private static readonly string _VariationFolder = Path.Combine(Application.StartupPath, MlReportVariatonDir);

        #endregion

        #region protected and private methods

        #region static

        #endregion

        #region instance

        private void CreateList()
        {
            XDocument xDoc = new XDocument(
                new XElement(MStructure.MlReports.ToString(),
                    new XElement(ReportsString, "")));

            XElement rootElement = xDoc.Root.Element(ReportsString);

            var pluginManager = new ReportPluginManager();
            try
            {
                // Files are read in parallel, so the order of entries in the list follows
                // completion order, not file order.
                Parallel.ForEach(Directory.GetFiles(_VariationFolder), (file) =>
                {
                    // A failure in one file is written to the console and that file is skipped.
                    // This covers an unreadable archive, a non-numeric id, and an unknown
                    // certificate thrown by the MlReport constructor.
                    try
                    {
                        MlReportProjectExtractor myMLReportProjectExtractor = new MlReportProjectExtractor();
                        ReportEntity cre = null;

                        using (Stream readStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                        {
                            cre = myMLReportProjectExtractor.GetReportFromArchiveStream(readStream);

                            try
                            {
                                foreach (var xplugin in pluginManager.ReportPlugins.Where(x => x.CertificateDefinition.Id == int.Parse(cre.TemplateEnumId)))
                                {
                                    MlReport mlReport = new MlReport(cre, file) { IReport = xplugin };
                                    // List<T> is not safe for concurrent Add, so every worker
                                    // takes the same lock on the list before adding.
                                    lock (this)
                                    {
                                        Add(mlReport);
                                    }
                                }
                            }
                            finally
                            {
                                // The entity is disposed only after every matching MlReport has
                                // copied its template name, language and id from it.
                                cre?.Dispose();
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(e);
                    }
                });
            }
            catch (Exception ex)
            {
                // Errors such as a missing variation folder from Directory.GetFiles occur outside
                // the per-file handler and reach this block, where they are logged and rethrown.
                MLogger.WriteError("CreateList: Can not load report file!", true);
                throw ex;
            }
        }

        const string ReportsString = "Reports";

        #endregion

        #endregion

        /// <summary>
        /// Writes the variation index sequentially. Each entry gets the template id, the
        /// certificate caption (or an empty string), the culture name and the bare file name.
        /// </summary>
        public static void CreateMultiLanguageXmlFile()
        {
            XDocument xDoc = new XDocument(
                new XElement(MStructure.MlReports.ToString(),
                    new XElement(ReportsString, "")));

            XElement rootElement = xDoc.Root.Element(ReportsString);

            try
            {
                MlReportProjectExtractor myMLReportProjectExtractor = null;

                foreach (var file in Directory.GetFiles(_VariationFolder))
                {
                    myMLReportProjectExtractor = new MlReportProjectExtractor();

                    using (Stream readStream = new FileStream(file, FileMode.Open, FileAccess.Read))
                    {
                        // The using block still disposes the entity when the loop continues past a
                        // skipped template.
                        using (ReportEntity cre = myMLReportProjectExtractor.GetReportFromArchiveStream(readStream))
                        {
                            XElement xReport = new XElement("Report");
                            xReport.SetElementValue("Id", cre.TemplateEnumId);
                            // A template whose id has no matching certificate is skipped, as the
                            // loader does.
                            var cert = IntLayer.Certificates.GetById(int.Parse(cre.TemplateEnumId));
                            if (cert == null)
                            {
                                continue;
                            }
                            xReport.SetElementValue("Name", cert.Caption ?? "");
                            xReport.SetElementValue("Culture", cre.TemplateLanguage);
                            xReport.SetElementValue("File", new FileInfo(file).Name);
                            rootElement.Add(xReport);
                        }
                    }
                }
                //save crc
                StringWriter sw = new Utf8StringWriter();
                CRCheck crcHandler = new CRCheck();
                // The CRC is computed from the finished Reports content before the Id attribute is
                // added, so the checksum does not cover itself.
                string sCheck = crcHandler.getContentForElsalixCrcChecking(xDoc.Root.ToString(), ReportsString);
                string crc = crcHandler.ComputeCRC(sCheck);
                xDoc.Root.SetAttributeValue(MStructure.Id.StringValue, crc);
                xDoc.Save(sw, SaveOptions.None);
                MZip.AddTextToZip(xDoc.Root.ToString(), MlReportsFile, _MlReportsFile);

            }
            catch (Exception ex)
            {
                MLogger.WriteError("CreateMultiLanguageXmlFile: Can not load report file!", true);
                throw ex;
            }
        }

        /// <summary>
        /// Lazy&lt;T&gt; with its default constructor runs the parameterless MlReports constructor
        /// once, on first Value access, and hands every caller that same instance.
        /// </summary>
        public static Lazy<MlReports> LazyMlReports = new Lazy<MlReports>();
    }
}
