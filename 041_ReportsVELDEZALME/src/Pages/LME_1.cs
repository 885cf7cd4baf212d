namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 1 of the lightning-protection report (no designer layout in the repository): the project and the instruments as plain editors.
    /// </summary>
    public class LME_1 : PageA4Portrait
    {
        public LME_1()
        {
            PdfPageFilePath = "LME_1.pdf";
            PageStreamNumber = "1";
        }

        public LME_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1, 25, 26, 27, 28, 29, 30);
        }
    }
}
