namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 27 of the GOST R 50571 report (no designer layout in the repository): the rows of protocol 7's table that do not fit on its first page.
    /// </summary>
    public class RUS_Prot7_27 : GostTablePage
    {
        public RUS_Prot7_27(Reports.Helper.ReportPageInfo info)
            : base(info, 12, true)
        {
            PdfPageFilePath = "GOST_27.pdf";
            PageStreamNumber = "27";
        }
    }
}
