namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 11 of the GOST R 50571 report (no designer layout in the repository): protocol 2's table, its first rows.
    /// </summary>
    public class RUS_Prot2_11 : GostTablePage
    {
        public RUS_Prot2_11(Reports.Helper.ReportPageInfo info)
            : base(info, 2, false)
        {
            PdfPageFilePath = "GOST_11.pdf";
            PageStreamNumber = "11";
        }
    }
}
