namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// Page 4 of the condition report (no designer layout in the repository): the values of the global settings as plain editors.
    /// </summary>
    public class EICRL_A3_4 : PageA4Portrait
    {
        public EICRL_A3_4()
        {
            PdfPageFilePath = "EICRL_A3_4.pdf";
            PageStreamNumber = "4";
        }

        public EICRL_A3_4(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(80, 350, 353, 214, 215);
        }
    }
}
