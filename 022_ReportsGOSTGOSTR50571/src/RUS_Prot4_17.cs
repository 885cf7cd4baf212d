namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 17 of the GOST R 50571 report (no designer layout in the repository): protocol 4's table, its first rows.
    /// </summary>
    public class RUS_Prot4_17 : GostTablePage
    {
        public RUS_Prot4_17(Reports.Helper.ReportPageInfo info)
            : base(info, 6, false)
        {
            PdfPageFilePath = "GOST_17.pdf";
            PageStreamNumber = "17";
        }
    }
}
