namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 8 of the GOST R 50571 report (no designer layout in the repository): protocol 1, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot1_8 : PageA4Portrait
    {
        public RUS_Prot1_8()
        {
            PdfPageFilePath = "GOST_8.pdf";
            PageStreamNumber = "8";
        }

        public RUS_Prot1_8(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
