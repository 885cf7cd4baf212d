namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 18 of the GOST R 50571 report (no designer layout in the repository): the rows of protocol 4's table that do not fit on its first page.
    /// </summary>
    public class RUS_Prot4_18 : GostTablePage
    {
        public RUS_Prot4_18(Reports.Helper.ReportPageInfo info)
            : base(info, 6, true)
        {
            PdfPageFilePath = "GOST_18.pdf";
            PageStreamNumber = "18";
        }
    }
}
