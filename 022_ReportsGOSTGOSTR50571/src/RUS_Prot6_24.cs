namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 24 of the GOST R 50571 report (no designer layout in the repository): the rows of protocol 6's table that do not fit on its first page.
    /// </summary>
    public class RUS_Prot6_24 : GostTablePage
    {
        public RUS_Prot6_24(Reports.Helper.ReportPageInfo info)
            : base(info, 9, true)
        {
            PdfPageFilePath = "GOST_24.pdf";
            PageStreamNumber = "24";
        }
    }
}
