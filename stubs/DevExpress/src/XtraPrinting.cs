// Stand-in for the print tool of DevExpress.XtraPrinting and DevExpress.XtraReports (DevExpress WinForms): a report's
// printing system keeps its page settings, zoom and export options; the print tool's preview is a ribbon form over the
// report's printing system.
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting.Control;
using DevExpress.XtraPrinting.Preview;

namespace DevExpress.XtraPrinting
{
    /// <summary>
    /// A control that can be printed.
    /// </summary>
    public interface IPrintable
    {
    }

    public interface ILink
    {
        PrintingSystemBase PrintingSystem { get; }
    }

    public enum ExportOptionKind
    {
        PdfImageQuality,
        PdfExportEditingFieldsToAcroForms
    }

    public enum PrintingSystemCommand
    {
        ScaleFactorStore
    }

    public class PdfExportOptions
    {
        public bool ExportEditingFieldsToAcroForms { get; set; } = true;
    }

    public class ExportOptions
    {
        private readonly Dictionary<ExportOptionKind, bool> optionVisibility = new Dictionary<ExportOptionKind, bool>();

        public PdfExportOptions Pdf { get; } = new PdfExportOptions();

        /// <summary>
        /// Whether the export dialogs offer the option.
        /// </summary>
        public void SetOptionVisibility(ExportOptionKind option, bool visible)
        {
            optionVisibility[option] = visible;
        }
    }

    public class XtraPageSettingsBase
    {
        public PaperKind PaperKind { get; set; } = PaperKind.A4;
    }

    public class PrintingDocument
    {
        /// <summary>
        /// The zoom of the document's pages, 1 for their own size.
        /// </summary>
        public float ScaleFactor { get; set; } = 1;
    }

    public class PrintingSystemBase
    {
        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public XtraPageSettingsBase PageSettings { get; } = new XtraPageSettingsBase();

        public PrintingDocument PrintingDocument { get; } = new PrintingDocument();

        /// <summary>
        /// The stand-in draws no preview pages, so a command has nothing to redraw.
        /// </summary>
        public void ExecCommand(PrintingSystemCommand command)
        {
        }
    }
}

namespace DevExpress.XtraPrinting.Control
{
    public class PrintControl : UserControl
    {
        public PrintingSystemBase PrintingSystem { get; set; }
    }
}

namespace DevExpress.XtraPrinting.Preview
{
    public class PrintPreviewRibbonForm : RibbonForm
    {
        public PrintPreviewRibbonForm()
        {
            PrintControl = new PrintControl { Dock = DockStyle.Fill };
            Ribbon = new RibbonControl();
            Controls.Add(PrintControl);
            Controls.Add(Ribbon);
        }

        public PrintControl PrintControl { get; }
    }
}

namespace DevExpress.XtraReports
{
    /// <summary>
    /// A report; the print tool reaches its printing system through <see cref="XtraPrinting.ILink"/>.
    /// </summary>
    public interface IReport
    {
    }
}

namespace DevExpress.XtraReports.UI
{
    public class ReportPrintTool
    {
        private PrintPreviewRibbonForm previewRibbonForm;

        public ReportPrintTool(IReport report, bool useAsyncDocumentCreation)
        {
            Report = report;
        }

        public IReport Report { get; }

        /// <summary>
        /// The preview of the report, made on first use over the report's printing system.
        /// </summary>
        public PrintPreviewRibbonForm PreviewRibbonForm
        {
            get
            {
                if (previewRibbonForm == null)
                {
                    previewRibbonForm = new PrintPreviewRibbonForm();
                    previewRibbonForm.PrintControl.PrintingSystem = (Report as XtraPrinting.ILink)?.PrintingSystem;
                }

                return previewRibbonForm;
            }
        }
    }
}
