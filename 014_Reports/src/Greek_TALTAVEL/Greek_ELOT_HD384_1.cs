namespace Reports.Greek_TALTAVEL
{
    /// <summary>
    /// Page 1 of the ELOT HD384 certificate (no designer layout in the repository): the installation and the instruments as plain editors.
    /// </summary>
    public class Greek_ELOT_HD384_1 : PageA4Portrait
    {
        public Greek_ELOT_HD384_1()
        {
            PdfPageFilePath = "Greek_ELOT_HD384_1.pdf";
            PageStreamNumber = "1";
        }

        public Greek_ELOT_HD384_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1, 25, 26, 27, 28, 29, 30, 55, 56, 57, 59);
        }
    }
}
