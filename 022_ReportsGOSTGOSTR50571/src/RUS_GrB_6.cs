namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 6 of the GOST R 50571 report (no designer layout in the repository): group B, the installation as a plain editor.
    /// </summary>
    public class RUS_GrB_6 : PageA4Portrait
    {
        public RUS_GrB_6()
        {
            PdfPageFilePath = "GOST_6.pdf";
            PageStreamNumber = "6";
        }

        public RUS_GrB_6(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
