using System.Collections.Generic;
using System.IO;
using System.Linq;
using Manager.Database.GUIDataHelper;
using Manager.Database.Interfaces;
using Reports;
using Reports.Components;
using Reports.Helper;

namespace Manager
{
    /// <summary>
    /// Makes a report from a project's nodes: the templates paired with their plug-ins, the chosen plug-in's report
    /// data and pages, and the PDF of the pages.
    /// </summary>
    public static class ReportMaker
    {
        /// <summary>
        /// Each template of the program's ReportVariations folder whose plug-in is present.
        /// </summary>
        public static List<MlReport> Templates()
        {
            return MlReports.LazyMlReports.Value.Where(x => x.IReport != null).ToList();
        }

        /// <summary>
        /// Runs the template's plug-in on the project's nodes with the selected ones focused: its report data, then
        /// per report object its pages, each filled for editing. The plug-in's refusals (MessageBoxException,
        /// WizardDataException) pass to the caller.
        /// </summary>
        public static List<CertificatePage> CreatePages(MlReport template, IEnumerable<ITreeViewData> nodes, IEnumerable<ITreeViewData> selected)
        {
            var plugin = template.IReport;
            plugin.MlReport = template;
            plugin.Messages.Clear();
            var collection = new RecursiveTreeViewdataCollection(nodes);
            var wizardData = plugin.CreateWizardData(collection, selected, plugin.CertificateName);
            var holder = new ReportInfoHolder(wizardData);
            var pages = new List<CertificatePage>();
            foreach (var wizardObject in wizardData.WizardStructureObjectList.Where(x => x != null))
            {
                foreach (var info in plugin.GetWizardPageAndData(wizardObject, holder))
                {
                    info.PageIndex = pages.Count;
                    var page = info.CreatePage();
                    page.FillAndModifyPageControls();
                    pages.Add(page);
                }
            }
            return pages;
        }

        /// <summary>
        /// The page the plug-in lets the user insert after the page at that index (its AddPagesList pairs), made
        /// for the same report object and put in after it with an empty share of its table; null when none may
        /// follow that page.
        /// </summary>
        public static CertificatePage InsertPage(List<CertificatePage> pages, int index)
        {
            var info = pages[index].ReportPageInfo;
            var pair = info.IReport.AddPagesList.FirstOrDefault(x => x.PageType == pages[index].GetType());
            if (pair == null)
            {
                return null;
            }
            var page = new ReportPageInfo(info.IReport, info.WizardObject, info.ReportInfoHolder, pair.InsertPageType, info.Pages) { PageIndex = index + 1 }.CreatePage();
            page.FillAndModifyPageControls();
            page.CreateAndFillNewTable();
            pages.Insert(index + 1, page);
            return page;
        }

        /// <summary>
        /// Takes the pages' edits and writes one PDF of all pages, each drawn over its template page.
        /// </summary>
        public static void ExportPdf(IEnumerable<CertificatePage> pages, Stream stream)
        {
            using (var document = new PdfdocumentInfo())
            {
                foreach (var page in pages)
                {
                    page.AcceptChanges();
                    page.InitializePdfPage(document);
                    bool landscape = page is PageA4Landscape;
                    page.CreateAndFillPdfPages(document.ReferencedPage(page), document, new PdfPrintSettings { CorrX = (landscape ? 842.0 : 595.0) / page.Width, CorrY = (landscape ? 595.0 : 842.0) / page.Height });
                }
                document.Save(stream);
            }
        }
    }
}
