namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 28 of the GOST R 50571 report (no designer layout in the repository): the closing page of protocol 7, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot7_28 : PageA4Portrait
    {
        public RUS_Prot7_28()
        {
            PdfPageFilePath = "GOST_28.pdf";
            PageStreamNumber = "28";
        }

        public RUS_Prot7_28(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
