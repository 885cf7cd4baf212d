namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 25 of the GOST R 50571 report (no designer layout in the repository): the closing page of protocol 6, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot6_25 : PageA4Portrait
    {
        public RUS_Prot6_25()
        {
            PdfPageFilePath = "GOST_25.pdf";
            PageStreamNumber = "25";
        }

        public RUS_Prot6_25(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
