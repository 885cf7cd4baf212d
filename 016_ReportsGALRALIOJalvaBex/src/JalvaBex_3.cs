namespace Reports.GALRALIO.JalvaBex
{
    /// <summary>
    /// Page 3 of the JalvaBex report, the sample's results (no designer layout in the repository): the values the
    /// plug-in merges from the sample's measurements as plain editors.
    /// </summary>
    public class JalvaBex_3 : PageA4Portrait
    {
        public JalvaBex_3()
        {
            PdfPageFilePath = "JalvaBex_3.pdf";
            PageStreamNumber = "3";
        }

        public JalvaBex_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 1, (int)WizardParameters.NuclBelowLimit, (int)WizardParameters.NuclAboveLimit, (int)WizardParameters.gkBelowLimit,
                (int)WizardParameters.MkMaxResult, (int)WizardParameters.KalibracijskiFaktori);
        }
    }
}
