namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// Page 3 of the condition report (no designer layout in the repository): the outcome marks of the installation's checks as plain editors.
    /// </summary>
    public class EICRL_A3_3 : PageA4Portrait
    {
        public EICRL_A3_3()
        {
            PdfPageFilePath = "EICRL_A3_3.pdf";
            PageStreamNumber = "3";
        }

        public EICRL_A3_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(80, 357, 358, 359, 360, 361, 362);
        }
    }
}
