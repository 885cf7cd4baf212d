using System;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;
using Reports.Interfaces;

namespace Reports.Helper
{
    /// <summary>
    /// The PDF a report is exported into: pages are added one after another, each a copy of the page's template page
    /// (its PDF form) or a blank A4 page when it has none.
    /// </summary>
    public class PdfdocumentInfo : IDisposable
    {
        public PdfDocument Document { get; } = new PdfDocument();

        /// <summary>
        /// Pages added so far.
        /// </summary>
        public int PageCount => Document.PageCount;

        /// <summary>
        /// The first page of the page's template PDF (InitializePdfPage opens it), ready to be copied; null when the
        /// page has none.
        /// </summary>
        public PdfPage ReferencedPage(ICertificatePage page)
        {
            var stream = page.pageStreamPdf;
            if (stream == null)
            {
                return null;
            }
            stream.Position = 0;
            var template = PdfReader.Open(stream, PdfDocumentOpenMode.Import);
            return template.PageCount > 0 ? template.Pages[0] : null;
        }

        /// <summary>
        /// Adds a page for the certificate page and numbers it; returns the added page to draw on.
        /// </summary>
        public PdfPage AddPage(PdfPage referencedPage, ICertificatePage page)
        {
            PdfPage added;
            if (referencedPage != null)
            {
                added = Document.AddPage(referencedPage);
            }
            else
            {
                added = Document.AddPage();
                bool landscape = page is PageA4Landscape;
                added.Width = PdfSharp.Drawing.XUnit.FromPoint(landscape ? 842 : 595);
                added.Height = PdfSharp.Drawing.XUnit.FromPoint(landscape ? 595 : 842);
            }
            page.PageNumber_OverAll = Document.PageCount;
            return added;
        }

        public void Save(Stream stream)
        {
            // A page on which nothing was drawn keeps no content stream (PDFsharp would write an empty one broken by
            // its compression).
            foreach (PdfPage page in Document.Pages)
            {
                var contents = page.Contents.Elements;
                for (int i = contents.Count - 1; i >= 0; i--)
                {
                    if ((contents.GetDictionary(i)?.Stream?.Length ?? 1) == 0)
                    {
                        contents.RemoveAt(i);
                    }
                }
            }
            Document.Save(stream, false);
        }

        public void Dispose()
        {
            Document.Dispose();
        }
    }
}
