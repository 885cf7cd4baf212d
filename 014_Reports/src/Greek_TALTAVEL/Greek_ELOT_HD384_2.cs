namespace Reports.Greek_TALTAVEL
{
    /// <summary>
    /// Page 2 of the ELOT HD384 certificate, the continuation of page 1 (no designer layout in the repository): the installation's name.
    /// </summary>
    public class Greek_ELOT_HD384_2 : PageA4Portrait
    {
        public Greek_ELOT_HD384_2()
        {
            PdfPageFilePath = "Greek_ELOT_HD384_2.pdf";
            PageStreamNumber = "2";
        }

        public Greek_ELOT_HD384_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0);
        }
    }
}
