namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 9 of the GOST R 50571 report (no designer layout in the repository): protocol 1, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot1_9 : PageA4Portrait
    {
        public RUS_Prot1_9()
        {
            PdfPageFilePath = "GOST_9.pdf";
            PageStreamNumber = "9";
        }

        public RUS_Prot1_9(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
