namespace Reports.VELDEZA.LME
{
    /// <summary>
    /// Page 3 of the lightning-protection report, first page of an installation part (no designer layout in the repository): the part's data.
    /// </summary>
    public class LME_3 : PageA4Portrait
    {
        public LME_3()
        {
            PdfPageFilePath = "LME_3.pdf";
            PageStreamNumber = "3";
        }

        public LME_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1);
        }
    }
}
