namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 5 of the lightning-protection report (no designer layout in the repository): the part's test samples with their electrical and mechanical stress results (table_EB).
    /// </summary>
    public class LME_5 : PageA4Portrait
    {
        public LME_5()
        {
            PdfPageFilePath = "LME_5.pdf";
            PageStreamNumber = "5";
        }

        public LME_5(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddTableEditors(1, 30, 120, 900, 278, 0, 280, 281, 282);
        }
    }
}
