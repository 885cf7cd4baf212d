namespace Reports.PRIVATRA
{
    /// <summary>
    /// Page 3 of the transformer test report (no designer layout in the repository): the ratio test's vector group
    /// and instrument as plain editors, its ratios per tap position (table 4) and table 6.
    /// </summary>
    public class TransformerTestReport_3 : PageA4Portrait
    {
        public TransformerTestReport_3()
        {
            PdfPageFilePath = "TransformerTestReport_3.pdf";
            PageStreamNumber = "3";
        }

        public TransformerTestReport_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 95, 131, 150, 155, 156, 157);
            AddTableEditors(4, 32, 320, 640, 132, 133, 134, 138, 139, 140);
            AddTableEditors(6, 3, 980, 75, 141, 142, 143, 147, 148, 149);
        }
    }
}
