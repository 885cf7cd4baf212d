namespace Reports.TALVATEC.IEC_HD_60364_6
{
    /// <summary>
    /// Page 4 of the protocol, last page, after the last object (no designer layout in the repository): the object and its overall result.
    /// </summary>
    public class ELSALIX_General_4 : PageA4Portrait
    {
        public ELSALIX_General_4()
        {
            PdfPageFilePath = "ELSALIX_General_4.pdf";
            PageStreamNumber = "4";
        }

        public ELSALIX_General_4(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 116, 83);
        }
    }
}
