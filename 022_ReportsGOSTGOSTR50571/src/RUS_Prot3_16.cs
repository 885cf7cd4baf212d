namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 16 of the GOST R 50571 report (no designer layout in the repository): the closing page of protocol 3, the installation as a plain editor.
    /// </summary>
    public class RUS_Prot3_16 : PageA4Portrait
    {
        public RUS_Prot3_16()
        {
            PdfPageFilePath = "GOST_16.pdf";
            PageStreamNumber = "16";
        }

        public RUS_Prot3_16(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
