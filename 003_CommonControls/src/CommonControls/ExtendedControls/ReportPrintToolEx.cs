/*
 * Creates a report print tool whose ribbon preview restores the paper kind and scale factor kept
 * in application settings. When the preview closes, it writes those values back. The constructor
 * also turns off AcroForm export of editing fields and hides two PDF export options.
 */
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports;
using DevExpress.XtraReports.UI;
using Manager.AppUtility;

namespace CommonControls.ExtendedControls
{
    /// <summary>
    /// Custom print tool that wraps a report and a preview form
    /// </summary>
    public class ReportPrintToolEx : ReportPrintTool
    {
        public ReportPrintToolEx(IReport report, bool useAsyncDocumentCreation = false) : base(report, useAsyncDocumentCreation)
        {
            // If there is no ribbon preview, nothing is configured and no closing hook is
            // attached, so the settings are neither applied nor saved.
            if (PreviewRibbonForm?.Ribbon == null) return;

            PreviewRibbonForm.Ribbon.ShowDisplayOptionsMenuButton = DevExpress.Utils.DefaultBoolean.True;
            PreviewRibbonForm.PrintControl.PrintingSystem.ExportOptions.Pdf.ExportEditingFieldsToAcroForms = false;
            PreviewRibbonForm.PrintControl.PrintingSystem.ExportOptions.SetOptionVisibility(ExportOptionKind.PdfImageQuality, false);
            PreviewRibbonForm.PrintControl.PrintingSystem.ExportOptions.SetOptionVisibility(ExportOptionKind.PdfExportEditingFieldsToAcroForms, false);

            if (ApplicationSettings.ApplicationSettingsPoco.PrintResultsPaperKind.HasValue)
                PreviewRibbonForm.PrintControl.PrintingSystem.PageSettings.PaperKind = ApplicationSettings.ApplicationSettingsPoco.PrintResultsPaperKind.Value;

            // A stored factor of zero or below counts as unset. For example, 0.8 is applied, while
            // 0 leaves the document's own scale.
            if (ApplicationSettings.ApplicationSettingsPoco.PrintResultsScaleFactor > 0)
            {
                // The scale is set only when the report's printing system is a PrintingSystemBase.
                if (((ILink)Report).PrintingSystem is PrintingSystemBase printingSystem)
                {
                    printingSystem.PrintingDocument.ScaleFactor = ApplicationSettings.ApplicationSettingsPoco.PrintResultsScaleFactor;
                    PreviewRibbonForm.PrintControl.PrintingSystem.ExecCommand(PrintingSystemCommand.ScaleFactorStore);
                }
            }

            // Removing before adding keeps this tool's handler subscribed at most once.
            PreviewRibbonForm.FormClosed -= SaveChangesOnClosing;

            PreviewRibbonForm.FormClosed += SaveChangesOnClosing;
        }

        /// <summary>
        /// The values are read from the report's printing system, so the next preview starts from
        /// the paper kind and scale last in effect.
        /// </summary>
        private void SaveChangesOnClosing(object sender, FormClosedEventArgs e)
        {
            if (!(((ILink)Report).PrintingSystem is PrintingSystemBase printingSystem)) return;

            ApplicationSettings.ApplicationSettingsPoco.PrintResultsPaperKind = printingSystem.PageSettings.PaperKind;
            ApplicationSettings.ApplicationSettingsPoco.PrintResultsScaleFactor = printingSystem.PrintingDocument.ScaleFactor;
        }
    }
}
