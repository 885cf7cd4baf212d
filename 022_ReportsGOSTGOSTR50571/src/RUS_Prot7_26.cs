namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 26 of the GOST R 50571 report (no designer layout in the repository): protocol 7's table, its first rows.
    /// </summary>
    public class RUS_Prot7_26 : GostTablePage
    {
        public RUS_Prot7_26(Reports.Helper.ReportPageInfo info)
            : base(info, 12, false)
        {
            PdfPageFilePath = "GOST_26.pdf";
            PageStreamNumber = "26";
        }
    }
}
