namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// Page 5 of the condition report (no designer layout in the repository): the declaration (report number and
    /// page) as plain editors.
    /// </summary>
    public class EICRL_A3_5 : PageA4Portrait
    {
        public EICRL_A3_5()
        {
            PdfPageFilePath = "EICRL_A3_5.pdf";
            PageStreamNumber = "5";
        }

        public EICRL_A3_5(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(80, 44, 45);
        }
    }
}
