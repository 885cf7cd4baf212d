namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 1 of the GOST R 50571 report (no designer layout in the repository): the installation as plain editors.
    /// </summary>
    public class RUS_GrA_1 : PageA4Portrait
    {
        public RUS_GrA_1()
        {
            PdfPageFilePath = "GOST_1.pdf";
            PageStreamNumber = "1";
        }

        public RUS_GrA_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1);
        }
    }
}
