namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 5 of the GOST R 50571 report (no designer layout in the repository): group B, the installation as a plain editor.
    /// </summary>
    public class RUS_GrB_5 : PageA4Portrait
    {
        public RUS_GrB_5()
        {
            PdfPageFilePath = "GOST_5.pdf";
            PageStreamNumber = "5";
        }

        public RUS_GrB_5(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
