namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 13 of the GOST R 50571 report (no designer layout in the repository): the closing page of protocol 2, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot2_13 : PageA4Portrait
    {
        public RUS_Prot2_13()
        {
            PdfPageFilePath = "GOST_13.pdf";
            PageStreamNumber = "13";
        }

        public RUS_Prot2_13(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
