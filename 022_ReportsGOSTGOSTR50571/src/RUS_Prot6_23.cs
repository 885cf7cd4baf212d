namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 23 of the GOST R 50571 report (no designer layout in the repository): protocol 6's table, its first rows.
    /// </summary>
    public class RUS_Prot6_23 : GostTablePage
    {
        public RUS_Prot6_23(Reports.Helper.ReportPageInfo info)
            : base(info, 9, false)
        {
            PdfPageFilePath = "GOST_23.pdf";
            PageStreamNumber = "23";
        }
    }
}
