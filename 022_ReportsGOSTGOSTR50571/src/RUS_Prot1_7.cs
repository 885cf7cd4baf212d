namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 7 of the GOST R 50571 report (no designer layout in the repository): protocol 1, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot1_7 : PageA4Portrait
    {
        public RUS_Prot1_7()
        {
            PdfPageFilePath = "GOST_7.pdf";
            PageStreamNumber = "7";
        }

        public RUS_Prot1_7(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
