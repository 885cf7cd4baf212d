namespace Reports.TALVATEC.VDE_0100_ZVEH_ENG
{
    /// <summary>
    /// Page 1 of the protocol, cover (no designer layout in the repository): the project and the instruments as plain editors.
    /// </summary>
    public class ZVEH_1 : PageA4Portrait
    {
        public ZVEH_1()
        {
            PdfPageFilePath = "ZVEH_1.pdf";
            PageStreamNumber = "1";
        }

        public ZVEH_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1, 3, 5, 25, 26, 27, 28, 29, 30);
        }
    }
}
