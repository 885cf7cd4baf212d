namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// Page 1 of the condition report (no designer layout in the repository): the installation and the project it belongs to as plain editors.
    /// </summary>
    public class EICRL_A3_1 : PageA4Portrait
    {
        public EICRL_A3_1()
        {
            PdfPageFilePath = "EICRL_A3_1.pdf";
            PageStreamNumber = "1";
        }

        public EICRL_A3_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(80, 44, 45, 0, 2, 3, 5);
        }
    }
}
