namespace Reports.PRIVATRA
{
    /// <summary>
    /// Page 1 of the transformer test report (no designer layout in the repository): the header and the
    /// transformer's data as plain editors.
    /// </summary>
    public class TransformerTestReport_1 : PageA4Portrait
    {
        public TransformerTestReport_1()
        {
            PdfPageFilePath = "TransformerTestReport_1.pdf";
            PageStreamNumber = "1";
        }

        public TransformerTestReport_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1, 2, 4, 104, 105, 106, 113, 114, 160);
        }
    }
}
