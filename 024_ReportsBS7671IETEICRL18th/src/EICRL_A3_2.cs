namespace Reports.BS7671.IET.EICRL_18th
{
    /// <summary>
    /// Page 2 of the condition report (no designer layout in the repository): the supply and the installation's worst values as plain editors.
    /// </summary>
    public class EICRL_A3_2 : PageA4Portrait
    {
        public EICRL_A3_2()
        {
            PdfPageFilePath = "EICRL_A3_2.pdf";
            PageStreamNumber = "2";
        }

        public EICRL_A3_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(80, 340, 341, 343, 344, 370, 372, 786);
        }
    }
}
