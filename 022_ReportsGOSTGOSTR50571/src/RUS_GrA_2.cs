namespace Reports.GOST.GOST_R_50571
{
    /// <summary>
    /// Page 2 of the GOST R 50571 report (no designer layout in the repository): the supply (voltage and frequency) as plain editors.
    /// </summary>
    public class RUS_GrA_2 : PageA4Portrait
    {
        public RUS_GrA_2()
        {
            PdfPageFilePath = "GOST_2.pdf";
            PageStreamNumber = "2";
        }

        public RUS_GrA_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 212, 213, 208);
        }
    }
}
