namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 22 of the GOST R 50571 report (no designer layout in the repository): the closing page of protocol 5, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot5_22 : PageA4Portrait
    {
        public RUS_Prot5_22()
        {
            PdfPageFilePath = "GOST_22.pdf";
            PageStreamNumber = "22";
        }

        public RUS_Prot5_22(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
