using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using InterLayer.Certificates;
using InterLayer.Wizard.WizardParameters;
using Manager.Database;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using MlRep.Reader;
using Reports.Components;
using Reports.Helper;
using Reports.Interfaces;
using WData;
using WData.Interfaces;

namespace ReportPlugin.Implementations
{
    /// <summary>
    /// Base of every report plug-in. Plug-ins in namespace Reports.* name it two ways: bare "ReportPlugin" (the class
    /// Reports.ReportPlugin) and "ReportPlugin.ReportPlugin" (the nested class below, reached as a member of
    /// Reports.ReportPlugin); both derive from this class and add nothing.
    /// </summary>
    public abstract class ReportPluginImplementation : IReportPlugin
    {
        /// <summary>
        /// The base as "ReportPlugin.ReportPlugin".
        /// </summary>
        public abstract class ReportPlugin : ReportPluginImplementation
        {
        }

        protected string certificateOwnerLink;

        protected bool isOld;

        private ReportEntity resultEntity;

        public string CertificateName { get; set; }

        public string CertificateCaption { get; set; }

        /// <summary>
        /// The name of the chosen template when there is one, else the caption.
        /// </summary>
        public string CertificateDisplayableCaption => MlReport?.IReport == this ? MlReport.DispayName : CertificateCaption;

        public string CertificateGroup { get; set; }

        /// <summary>
        /// Folder of the plug-in's library; page PDF files are looked for there.
        /// </summary>
        public string CertificateFolder { get; set; }

        public bool IsPreprintedReady { get; protected set; }

        public bool IsAddPageReady { get; protected set; }

        public bool IsAddLogoReady { get; protected set; }

        public bool IsFixedLogoReady { get; protected set; }

        public bool IsMultiLanguageSupported { get; protected set; }

        public bool IsMultiSelectedSingleReport { get; protected set; }

        public bool IsMultiSelectedReport { get; protected set; }

        public bool GetCertificateCaptionFromMLRepFile { get; protected set; }

        public bool IsOld => isOld;

        public bool IsTextPositionConsider { get; protected set; }

        public bool IsNotPrintFirstTablePage { get; protected set; }

        public string CertificateOwnerLink => certificateOwnerLink;

        public MlReport MlReport { get; set; }

        /// <summary>
        /// The template of the chosen MlReport, read from its file when first asked for.
        /// </summary>
        public ReportEntity CResultEntity
        {
            get
            {
                if (resultEntity == null && MlReport?.FileInfo != null && MlReport.FileInfo.Exists)
                {
                    using (var stream = MlReport.FileInfo.OpenRead())
                    {
                        resultEntity = new MlReportProjectExtractor().GetReportFromArchiveStream(stream);
                    }
                }
                return resultEntity;
            }
        }

        public RecursiveTreeViewData FocusedData { get; set; }

        public Color EditControlBackColor { get; set; }

        public Certificate CertificateDefinition { get; set; }

        public Dictionary<string, string> PdfPageDictionary { get; set; } = new Dictionary<string, string>();

        public List<InsertedPageTypePair> AddPagesList { get; set; } = new List<InsertedPageTypePair>();

        public List<IndependentCertPages> AddIndependentCertPagesList { get; set; } = new List<IndependentCertPages>();

        /// <summary>
        /// Warnings the plug-in met while making the report data; the host shows them.
        /// </summary>
        public List<string> Messages { get; set; } = new List<string>();

        public Size pdfPrintArea { get; set; }

        public int RowLevelHeight { get; set; }

        public CultureInfo CertificateCulture { get; set; }

        public abstract WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveDataCol, IEnumerable<ITreeViewData> focusedTVD, string certName);

        public abstract BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardStructureObject, ReportInfoHolder wizardData);

        /// <summary>
        /// Adds the value of each structure parameter that one of the certificate's wizard parameters refers to,
        /// under that wizard parameter's id.
        /// </summary>
        protected void addPropertiesToStoredDataCollection(List<StoredData> storedDataList, PropertyParameterCollection properties)
        {
            foreach (var property in properties.Where(x => x.ParameterDefinition != null && x.Value != null))
            {
                foreach (var wizardParameter in CertificateDefinition.WizardParameters.Where(x => x.StructureParameterId == property.ParameterDefinition.Id))
                {
                    storedDataList.Add(new StoredData(wizardParameter.Id, property.Value.ToString()));
                }
            }
        }

        protected void addStoredData(WizardParameter wizardParameter, List<StoredData> storedDataList, object value)
        {
            storedDataList.Add(new StoredData(wizardParameter.Id, value?.ToString()));
        }

        /// <summary>
        /// Writes the value into the row's column of that name (made when missing).
        /// </summary>
        protected void fillWizardRowData(string columnName, System.Data.DataRow row, object value)
        {
            if (!row.Table.Columns.Contains(columnName))
            {
                row.Table.Columns.Add(columnName);
            }
            row[columnName] = value?.ToString();
        }

        /// <summary>
        /// Writes the value into the row's column named by the wizard parameter's id (made when missing); a value the
        /// row already has is kept unless overwrite.
        /// </summary>
        protected void fillWizardRowData(WizardParameter wizardParameter, System.Data.DataRow row, object value, bool overwrite)
        {
            string columnName = wizardParameter.Id.ToString();
            if (!overwrite && row.Table.Columns.Contains(columnName) && !string.IsNullOrEmpty(row[columnName]?.ToString()))
            {
                return;
            }
            fillWizardRowData(columnName, row, value);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                resultEntity?.Dispose();
                resultEntity = null;
            }
        }
    }
}

namespace ReportPlugin.Exceptions
{
    /// <summary>
    /// A plug-in library or class that could not be loaded.
    /// </summary>
    public class ReportPluginException : Exception
    {
        public ReportPluginException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

namespace Reports
{
    /// <summary>
    /// The plug-in base as bare "ReportPlugin" (see ReportPluginImplementation).
    /// </summary>
    public abstract class ReportPlugin : global::ReportPlugin.Implementations.ReportPluginImplementation
    {
    }
}
