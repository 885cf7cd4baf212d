namespace Reports.TALVATEC.IEC_HD_60364_6
{
    /// <summary>
    /// Page 2 of the protocol, the object's circuit table (no designer layout in the repository).
    /// </summary>
    public class ELSALIX_General_2 : PageA4Portrait
    {
        public ELSALIX_General_2()
        {
            PdfPageFilePath = "ELSALIX_General_2.pdf";
            PageStreamNumber = "2";
        }

        public ELSALIX_General_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddTableEditors(1, 20, 120, 800, 161, 0, 6, 174, 166, 168, 172, 173, 179);
        }
    }
}
