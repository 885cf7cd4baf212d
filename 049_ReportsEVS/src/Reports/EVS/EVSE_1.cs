namespace Reports.EVS
{
    /// <summary>
    /// Page 1 of the EV-charger report (no designer layout in the repository): the title, the charging station and
    /// the instruments as plain editors.
    /// </summary>
    public class EVSE_1 : PageA4Portrait
    {
        public EVSE_1()
        {
            PdfPageFilePath = "EVSE_1.pdf";
            PageStreamNumber = "1";
        }

        public EVSE_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 76, 0, 1, 30, 31, 32, 33);
        }
    }
}
