namespace Reports.GALRALIO.JalvaBex
{
    /// <summary>
    /// Page 1 of the JalvaBex report, the project (no designer layout in the repository): the project's data as plain
    /// editors.
    /// </summary>
    public class JalvaBex_1 : PageA4Portrait
    {
        public JalvaBex_1()
        {
            PdfPageFilePath = "JalvaBex_1.pdf";
            PageStreamNumber = "1";
        }

        public JalvaBex_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 1, 2);
        }
    }
}
