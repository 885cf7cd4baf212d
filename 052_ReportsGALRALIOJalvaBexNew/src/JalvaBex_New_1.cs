namespace Reports.GALRALIO.JalvaBex_New
{
    /// <summary>
    /// The one page of the JalvaBex report (no designer layout in the repository): the project's data and the merged
    /// results as plain editors.
    /// </summary>
    public class JalvaBex_New_1 : PageA4Portrait
    {
        public JalvaBex_New_1()
        {
            PdfPageFilePath = "JalvaBex_New_1.pdf";
            PageStreamNumber = "1";
        }

        public JalvaBex_New_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1, 52, 56, 92, 91, 93, 57, 90);
        }
    }
}
