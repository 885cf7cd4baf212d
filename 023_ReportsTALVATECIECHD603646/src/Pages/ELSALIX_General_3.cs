namespace Reports.TALVATEC.IEC_HD_60364_6
{
    /// <summary>
    /// Page 3 of the protocol, the object's data and the pass/fail of its tests as plain editors (no designer layout in the repository).
    /// </summary>
    public class ELSALIX_General_3 : PageA4Portrait
    {
        public ELSALIX_General_3()
        {
            PdfPageFilePath = "ELSALIX_General_3.pdf";
            PageStreamNumber = "3";
        }

        public ELSALIX_General_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 116, 0, 3, 5, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98);
        }
    }
}
