namespace Reports.TALVATEC.OVE_E_8001
{
    /// <summary>
    /// Page 4 of the protocol, last page, after the last object (no designer layout in the repository): the object and its overall result.
    /// </summary>
    public class OVE_4 : PageA4Portrait
    {
        public OVE_4()
        {
            PdfPageFilePath = "OVE_4.pdf";
            PageStreamNumber = "4";
        }

        public OVE_4(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 116, 83);
        }
    }
}
