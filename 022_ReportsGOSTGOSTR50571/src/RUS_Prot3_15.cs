namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 15 of the GOST R 50571 report (no designer layout in the repository): the rows of protocol 3's table that do not fit on its first page.
    /// </summary>
    public class RUS_Prot3_15 : GostTablePage
    {
        public RUS_Prot3_15(Reports.Helper.ReportPageInfo info)
            : base(info, 4, true)
        {
            PdfPageFilePath = "GOST_15.pdf";
            PageStreamNumber = "15";
        }
    }
}
