using System;
using System.ComponentModel;
using Reports.Interfaces;
using WData.Interfaces;

namespace Reports.Helper
{
    /// <summary>
    /// One page of a report: which page class shows which report object of which plug-in.
    /// </summary>
    public class ReportPageInfo
    {
        public ReportPageInfo(IReportPlugin report, IWizardObject wizardObject, ReportInfoHolder reportInfoHolder, Type certificatePageType)
            : this(report, wizardObject, reportInfoHolder, certificatePageType, null)
        {
        }

        /// <summary>
        /// A continuation page gets the list of the object's pages built so far (it finds its own place in it).
        /// </summary>
        public ReportPageInfo(IReportPlugin report, IWizardObject wizardObject, ReportInfoHolder reportInfoHolder, Type certificatePageType, BindingList<ReportPageInfo> pages)
        {
            IReport = report;
            WizardObject = wizardObject;
            ReportInfoHolder = reportInfoHolder;
            CertificatePageType = certificatePageType;
            Pages = pages ?? new BindingList<ReportPageInfo>();
        }

        public IReportPlugin IReport { get; }

        public IWizardObject WizardObject { get; }

        public ReportInfoHolder ReportInfoHolder { get; }

        /// <summary>
        /// The page class; it has a constructor taking this ReportPageInfo.
        /// </summary>
        public Type CertificatePageType { get; }

        public BindingList<ReportPageInfo> Pages { get; }

        /// <summary>
        /// Position of the page in the whole report (set by the host); values the user enters for this page only are
        /// kept under it.
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// Makes the page and asks it whether a continuation page follows.
        /// </summary>
        public bool CalculateContinuousPage()
        {
            using (var page = CreatePage())
            {
                return ((ICertificatePage)page).CalculateContinuousPage();
            }
        }

        /// <summary>
        /// Makes the page and asks it whether the n-th continuation page (counting this one as the first) is needed.
        /// </summary>
        public bool CalculateContinuousPage(int pageNumber)
        {
            using (var page = CreatePage())
            {
                return page.CalculateContinuousPage(pageNumber);
            }
        }

        public CertificatePage CreatePage()
        {
            return (CertificatePage)Activator.CreateInstance(CertificatePageType, this);
        }
    }

    public class ReportInfoHolder
    {
        public ReportInfoHolder(WData.WizardData wizardData)
        {
            WizardData = wizardData;
        }

        public WData.WizardData WizardData { get; set; }
    }

    /// <summary>
    /// A page the user may insert: InsertPageType after a page of PageType.
    /// </summary>
    public class InsertedPageTypePair
    {
        public InsertedPageTypePair(Type pageType, Type insertPageType)
        {
            PageType = pageType;
            InsertPageType = insertPageType;
        }

        public Type PageType { get; }

        public Type InsertPageType { get; }
    }

    /// <summary>
    /// A set of pages the user may add to the report on its own (a protocol), after the pages of PreviousPageList.
    /// </summary>
    public class IndependentCertPages
    {
        public IndependentCertPages(string caption, System.Collections.Generic.List<Type> pageList)
        {
            Caption = caption;
            PageList = pageList;
        }

        public string Caption { get; }

        public System.Collections.Generic.List<Type> PageList { get; }

        public System.Collections.Generic.List<Type> PreviousPageList { get; set; } = new System.Collections.Generic.List<Type>();
    }

    /// <summary>
    /// How page values are placed on the PDF: the scale from page-control to PDF coordinates, an offset (of the
    /// container being drawn) in page-control units, the font of table cells, and the layout-check mode that prints
    /// each field's wizard-parameter id in red instead of its value.
    /// </summary>
    public class PdfPrintSettings
    {
        public System.Drawing.Font Font { get; set; } = new System.Drawing.Font("Segoe UI", 8f);

        public double CorrX { get; set; } = 1;

        public double CorrY { get; set; } = 1;

        public int OffsetX { get; set; }

        public int OffsetY { get; set; }

        public bool IsWizardIdPrint { get; set; }

        public PdfPrintSettings DeepCopy()
        {
            var copy = (PdfPrintSettings)MemberwiseClone();
            copy.Font = (System.Drawing.Font)Font?.Clone();
            return copy;
        }
    }
}
