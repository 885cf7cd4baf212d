namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 19 of the GOST R 50571 report (no designer layout in the repository): the closing page of protocol 4, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot4_19 : PageA4Portrait
    {
        public RUS_Prot4_19()
        {
            PdfPageFilePath = "GOST_19.pdf";
            PageStreamNumber = "19";
        }

        public RUS_Prot4_19(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
