namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 7 of the lightning-protection report, for an EX zone part (no designer layout in the repository): its test samples with their stress results (table_LP).
    /// </summary>
    public class LME_7 : PageA4Portrait
    {
        public LME_7()
        {
            PdfPageFilePath = "LME_7.pdf";
            PageStreamNumber = "7";
        }

        public LME_7(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddTableEditors(3, 30, 120, 900, 296, 0, 298, 299, 300, 301, 302);
        }
    }
}
