using System.IO;
using PdfSharp.Pdf;
using Reports.Helper;

namespace Reports.Interfaces
{
    public interface ICertificatePage
    {
        string PdfPageFilePath { get; set; }

        string PageCaption { get; set; }

        ReportPageInfo ReportPageInfo { get; set; }

        /// <summary>
        /// Offset at which this page's numbering starts within the document.
        /// </summary>
        int StartIndex { get; set; }
        int PageNumber { get; set; }
        /// <summary>
        /// Page number counted across all certificates that are printed together, as opposed to the
        /// number within this one.
        /// </summary>
        int PageNumber_OverAll { get; set; }
        Stream pageStreamPdf { get; set; }
        /// <summary>
        /// Identifier used to name the page's PDF stream or file.
        /// </summary>
        string PageStreamNumber { get; set; }

        /// <summary>
        /// Must be called before the page is filled or rendered.
        /// </summary>
        void InitializePdfPage(PdfdocumentInfo pdfInfoDoc);

        /// <summary>
        /// Gets the stream of the connected pdf file of the page. 
        /// </summary>
        /// <returns></returns>
        Stream GetPdfFromResource();

        /// <summary>
        /// Fills and modify the page controls. 
        /// </summary>
        void FillAndModifyPageControls();

        /// <summary>
        /// Creates the and fill pdf pages.
        /// </summary>
        /// <param name="referencedPage">The referenced page.</param>
        /// <param name="pdfInfoDoc">object containing all neccessary arguments to handle pdf itself</param>
        /// <param name="prSettings"></param>
        void CreateAndFillPdfPages(PdfPage referencedPage, PdfdocumentInfo pdfInfoDoc, PdfPrintSettings prSettings);

        /// <summary>
        /// Determines whether [is page continuous pagenumber].
        /// This property is used for creating filename of the page pdf file, e.g. page+2345345.pdf and calculating the total page number
        /// </summary>
        /// <returns></returns>
        bool CalculateContinuousPage();

        /// <summary>
        /// Copies modified informatin (like position of controls) back to repository.
        /// </summary>
        void AcceptChanges();

        /// <summary>
        /// Releases the page's resources when the editor is closed.
        /// </summary>
        void ClosePage();

        /// <summary>
        /// Hidden pages are left out of the output.
        /// </summary>
        bool PageVisible { get; set; }
    }
}
