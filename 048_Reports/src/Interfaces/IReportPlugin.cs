using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Reports.Helper;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Reports.Components;
using InterLayer.Certificates;
using WData;
using WData.Interfaces;

namespace Reports.Interfaces
{
    /// <summary>
    /// Describes the functionality of a Report-Plugin
    /// </summary>
    public interface IReportPlugin : IDisposable
    {
        string CertificateName { get; set; }
        string CertificateCaption { get; set; }

        string CertificateDisplayableCaption { get; }

        string CertificateGroup { get; set; }
        string CertificateFolder { get; set; }
        bool IsPreprintedReady { get; }
        bool IsAddPageReady { get; }
        bool IsAddLogoReady { get; }
        bool IsFixedLogoReady { get; }
        bool IsMultiLanguageSupported { get; }
        bool IsMultiSelectedSingleReport { get; }
        bool IsMultiSelectedReport { get; }         
        /// <summary>
        /// When true, the display name comes from the template file instead of the certificate
        /// caption plus language.
        /// </summary>
        bool GetCertificateCaptionFromMLRepFile { get; }
        bool IsOld { get; }
        bool IsTextPositionConsider { get; }
        bool IsNotPrintFirstTablePage { get; }
        string CertificateOwnerLink { get; }
        /// <summary>
        /// Template chosen for this plugin when it supports several languages.
        /// </summary>
        MlReport MlReport { get; set; }
        MlRep.Reader.ReportEntity CResultEntity { get; }

        /// <summary>
        /// Gets the current focused data onto the tree-view
        /// </summary>
        /// <value>The current focused data</value>
        RecursiveTreeViewData FocusedData { get; set; }

        /// <summary>
        /// Returns or sets the edit control background color
        /// </summary>
        /// <value>The color of the edit control background.</value>
        Color EditControlBackColor { get; set; }

        /// <summary>
        /// Its Id is matched against template ids to link templates to this plugin.
        /// </summary>
        Certificate CertificateDefinition { get; set; }
        /// <summary>
        /// Maps page keys to the PDF page files used for output.
        /// </summary>
        Dictionary<string, string> PdfPageDictionary { get; set; }
        List<InsertedPageTypePair> AddPagesList { get; set; }
        List<IndependentCertPages> AddIndependentCertPagesList { get; set; }
        List<string> Messages { get; set; }
        /// <summary>
        /// Printable area of a PDF page.
        /// </summary>
        Size pdfPrintArea { get; set; }

        /// <summary>
        /// Returns the height of each grid row
        /// </summary>
        /// <value>The height of the grid row.</value>
        int RowLevelHeight { get; set; }
        /// <summary>
        /// Gets or sets the culture info to use.
        /// </summary>
        /// <value>The culture.</value>
        CultureInfo CertificateCulture { get; set; }

        /// <summary>
        /// Updates or creates the ReportData instance with information provided by a data collection, the focused node of a treeview or a certificat name
        /// </summary>
        WizardData CreateWizardData(RecursiveTreeViewdataCollection recursiveDataCol, IEnumerable<ITreeViewData> focusedTVD, string certName);

        /// <summary>
        /// Gets a collection of pages for specific certificat and object types
        /// </summary>
        /// <param name="wizardStructureObject">wizard object (behavior)</param>
        /// <param name="wizardData"></param>
        /// <returns>collection of certificat pages</returns>
        BindingList<ReportPageInfo> GetWizardPageAndData(IWizardObject wizardStructureObject, ReportInfoHolder wizardData);
    }
}
