namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 21 of the GOST R 50571 report (no designer layout in the repository): the rows of protocol 5's table that do not fit on its first page.
    /// </summary>
    public class RUS_Prot5_21 : GostTablePage
    {
        public RUS_Prot5_21(Reports.Helper.ReportPageInfo info)
            : base(info, 8, true)
        {
            PdfPageFilePath = "GOST_21.pdf";
            PageStreamNumber = "21";
        }
    }
}
