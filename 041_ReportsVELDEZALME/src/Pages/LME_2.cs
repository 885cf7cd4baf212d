namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 2 of the lightning-protection report (no designer layout in the repository): the project's overall rise time.
    /// </summary>
    public class LME_2 : PageA4Portrait
    {
        public LME_2()
        {
            PdfPageFilePath = "LME_2.pdf";
            PageStreamNumber = "2";
        }

        public LME_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 140);
        }
    }
}
