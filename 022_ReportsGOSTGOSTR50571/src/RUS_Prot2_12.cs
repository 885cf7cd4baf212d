namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 12 of the GOST R 50571 report (no designer layout in the repository): the rows of protocol 2's table that do not fit on its first page.
    /// </summary>
    public class RUS_Prot2_12 : GostTablePage
    {
        public RUS_Prot2_12(Reports.Helper.ReportPageInfo info)
            : base(info, 2, true)
        {
            PdfPageFilePath = "GOST_12.pdf";
            PageStreamNumber = "12";
        }
    }
}
