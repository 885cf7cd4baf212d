namespace Reports.TALVATEC.OVE_E_8001
{
    /// <summary>
    /// Page 2 of the protocol, the object's circuit table, when it has one (no designer layout in the repository).
    /// </summary>
    public class OVE_2 : PageA4Portrait
    {
        public OVE_2()
        {
            PdfPageFilePath = "OVE_2.pdf";
            PageStreamNumber = "2";
        }

        public OVE_2(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddTableEditors(1, 20, 120, 800, 161, 0, 6, 174, 166, 168, 172, 173, 179);
        }
    }
}
