namespace Reports.BS7671.IET.MEIWC_18th
{
    /// <summary>
    /// The page of the minor works certificate (no designer layout in the repository): the circuit, its installation
    /// and the worst test results of its measurements as plain editors.
    /// </summary>
    public class MEIWC_18th_1 : PageA4Portrait
    {
        public MEIWC_18th_1()
        {
            PdfPageFilePath = "MEIWC_18th_1.pdf";
            PageStreamNumber = "1";
        }

        public MEIWC_18th_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(80, 1, 3, 5, 6, 258, 259, 264, 338, 340, 341, 342, 261, 262, 267, 272, 324, 325, 326, 327, 328, 330);
        }
    }
}
