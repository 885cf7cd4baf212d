namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 6 of the lightning-protection report (no designer layout in the repository): the part's test samples with their rise time and impulse duration (table_SA).
    /// </summary>
    public class LME_6 : PageA4Portrait
    {
        public LME_6()
        {
            PdfPageFilePath = "LME_6.pdf";
            PageStreamNumber = "6";
        }

        public LME_6(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddTableEditors(2, 30, 120, 900, 285, 0, 289, 291, 290, 292, 293);
        }
    }
}
