namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 20 of the GOST R 50571 report (no designer layout in the repository): protocol 5's table, its first rows.
    /// </summary>
    public class RUS_Prot5_20 : GostTablePage
    {
        public RUS_Prot5_20(Reports.Helper.ReportPageInfo info)
            : base(info, 8, false)
        {
            PdfPageFilePath = "GOST_20.pdf";
            PageStreamNumber = "20";
        }
    }
}
