namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 14 of the GOST R 50571 report (no designer layout in the repository): protocol 3's table, its first rows.
    /// </summary>
    public class RUS_Prot3_14 : GostTablePage
    {
        public RUS_Prot3_14(Reports.Helper.ReportPageInfo info)
            : base(info, 4, false)
        {
            PdfPageFilePath = "GOST_14.pdf";
            PageStreamNumber = "14";
        }
    }
}
