namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 4 of the lightning-protection report (no designer layout in the repository): the part's overall rise time.
    /// </summary>
    public class LME_4 : PageA4Portrait
    {
        public LME_4()
        {
            PdfPageFilePath = "LME_4.pdf";
            PageStreamNumber = "4";
        }

        public LME_4(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 140);
        }
    }
}
