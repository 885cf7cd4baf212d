namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 3 of the GOST R 50571 report (no designer layout in the repository): the summary of the results as plain editors.
    /// </summary>
    public class RUS_GrA_3 : PageA4Portrait
    {
        public RUS_GrA_3()
        {
            PdfPageFilePath = "GOST_3.pdf";
            PageStreamNumber = "3";
        }

        public RUS_GrA_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 204, 205, 206, 207);
        }
    }
}
