namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 29 of the GOST R 50571 report (no designer layout in the repository): group C, the installation as a plain editor.
    /// </summary>
    public class RUS_GrC_29 : PageA4Portrait
    {
        public RUS_GrC_29()
        {
            PdfPageFilePath = "GOST_29.pdf";
            PageStreamNumber = "29";
        }

        public RUS_GrC_29(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
