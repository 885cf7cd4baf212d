// Stand-in for the DevExpress parts report pages print with: DevExpress.Pdf.PdfDocumentProcessor (load, split and
// save PDF pages; done with PDFsharp) and DevExpress.XtraRichEdit.RichEditControl (a RichTextBox whose text is exported
// to a one-page PDF of its section's page size). A project of its own because PDFsharp brings System.Memory, whose
// span extensions change how the main stand-in's array calls bind.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PdfSharp.Drawing;
using PdfSharp.Drawing.Layout;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace DevExpress.Pdf
{
    public class PdfProcessorDocument
    {
        internal PdfProcessorDocument(PdfDocument document)
        {
            Document = document;
            Pages = new PdfProcessorPages(document);
        }

        internal PdfDocument Document { get; }

        public PdfProcessorPages Pages { get; }
    }

    /// <summary>
    /// The pages of a document; a page added from another document is copied into this one.
    /// </summary>
    public class PdfProcessorPages : IEnumerable<PdfPage>
    {
        private readonly PdfDocument document;

        internal PdfProcessorPages(PdfDocument document)
        {
            this.document = document;
        }

        public int Count => document.PageCount;

        public PdfPage this[int index] => document.Pages[index];

        public void Add(PdfPage page)
        {
            document.AddPage(page);
        }

        public IEnumerator<PdfPage> GetEnumerator()
        {
            return document.Pages.Cast<PdfPage>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class PdfDocumentProcessor : IDisposable
    {
        public PdfProcessorDocument Document { get; private set; }

        /// <summary>
        /// Opens the PDF for taking its pages into other documents.
        /// </summary>
        public void LoadDocument(Stream stream)
        {
            stream.Position = 0;
            Document = new PdfProcessorDocument(PdfReader.Open(stream, PdfDocumentOpenMode.Import));
        }

        public void CreateEmptyDocument()
        {
            Document = new PdfProcessorDocument(new PdfDocument());
        }

        public void SaveDocument(Stream stream)
        {
            Document.Document.Save(stream, false);
        }

        public void Dispose()
        {
            Document?.Document.Dispose();
        }
    }
}

namespace DevExpress.XtraRichEdit.API.Native
{
    public class SectionMargins
    {
        public float Top { get; set; }
        public float Left { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }
    }

    /// <summary>
    /// Page size in documents (1/300 inch).
    /// </summary>
    public class SectionPage
    {
        public float Width { get; set; }
        public float Height { get; set; }
    }

    public class Section
    {
        public SectionMargins Margins { get; } = new SectionMargins();
        public SectionPage Page { get; } = new SectionPage();
    }

    public class RichEditDocument
    {
        private readonly RichTextBox owner;

        internal RichEditDocument(RichTextBox owner)
        {
            this.owner = owner;
        }

        public List<Section> Sections { get; } = new List<Section> { new Section() };

        /// <summary>
        /// The content as RTF; plain text set here is taken as text.
        /// </summary>
        public string RtfText
        {
            get => owner.Rtf;
            set
            {
                if (value != null && value.TrimStart().StartsWith(@"{\rtf"))
                {
                    owner.Rtf = value;
                }
                else
                {
                    owner.Text = value ?? string.Empty;
                }
            }
        }
    }
}

namespace DevExpress.XtraRichEdit
{
    using DevExpress.XtraRichEdit.API.Native;

    public class SimpleView
    {
        public Padding Padding { get; set; }
    }

    public class RichEditViews
    {
        public SimpleView SimpleView { get; } = new SimpleView();
    }

    public enum RichEditViewType
    {
        Simple,
        Draft,
        PrintLayout
    }

    public enum DocumentLayoutUnit
    {
        Document,
        Pixel,
        Twip
    }

    /// <summary>
    /// Whether rich text exports to PDF through the printing system; the export here has one way only.
    /// </summary>
    public static class RichEditControlCompatibility
    {
        public static bool UsePrintingSystemPdfExport { get; set; }
    }

    public class RichEditAppearanceOptions
    {
        public bool UseFont { get; set; }
    }

    /// <summary>
    /// The text's appearance: its font is the control's.
    /// </summary>
    public class RichEditTextAppearance
    {
        private readonly Control owner;

        internal RichEditTextAppearance(Control owner)
        {
            this.owner = owner;
        }

        public System.Drawing.Font Font
        {
            get => owner.Font;
            set => owner.Font = value;
        }

        public RichEditAppearanceOptions Options { get; } = new RichEditAppearanceOptions();
    }

    public class RichEditAppearance
    {
        internal RichEditAppearance(Control owner)
        {
            Text = new RichEditTextAppearance(owner);
        }

        public RichEditTextAppearance Text { get; }
    }

    public class RichEditControl : RichTextBox
    {
        public RichEditControl()
        {
            Document = new RichEditDocument(this);
            Appearance = new RichEditAppearance(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RichEditAppearance Appearance { get; }

        public RichEditViewType ActiveViewType { get; set; }

        public DocumentLayoutUnit LayoutUnit { get; set; }

        /// <summary>
        /// Sets the vertical scroll position; 0 scrolls to the top.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int VerticalScrollValue
        {
            set
            {
                if (value == 0 && IsHandleCreated)
                {
                    SelectionStart = 0;
                    ScrollToCaret();
                }
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RichEditDocument Document { get; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RichEditViews Views { get; } = new RichEditViews();

        public float DpiX => 96f;

        /// <summary>
        /// The type's name, as the PDF export dispatches on it.
        /// </summary>
        public override string ToString()
        {
            return GetType().FullName;
        }

        public float DpiY => 96f;

        /// <summary>
        /// Writes the text as a one-page PDF of the first section's page size (in points) inside its margins,
        /// in the control's font.
        /// </summary>
        public void ExportToPdf(Stream stream)
        {
            var section = Document.Sections[0];
            using (var document = new PdfDocument())
            {
                var page = document.AddPage();
                page.Width = XUnit.FromPoint(Math.Max(1, section.Page.Width * 72 / 300));
                page.Height = XUnit.FromPoint(Math.Max(1, section.Page.Height * 72 / 300));
                using (var gfx = XGraphics.FromPdfPage(page))
                {
                    var font = new XFont(Font.Name, Font.SizeInPoints);
                    var rect = new XRect(section.Margins.Left * 72 / 300, section.Margins.Top * 72 / 300,
                        Math.Max(1, page.Width.Point - (section.Margins.Left + section.Margins.Right) * 72 / 300),
                        Math.Max(1, page.Height.Point - (section.Margins.Top + section.Margins.Bottom) * 72 / 300));
                    new XTextFormatter(gfx).DrawString(Text, font, XBrushes.Black, rect, XStringFormats.TopLeft);
                }
                document.Save(stream, false);
            }
        }
    }
}

