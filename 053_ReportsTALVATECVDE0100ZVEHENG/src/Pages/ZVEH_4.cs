namespace Reports.TALVATEC.VDE_0100_ZVEH_ENG
{
    /// <summary>
    /// Page 4 of the protocol, page after the last object (no designer layout in the repository): the object and its overall result.
    /// </summary>
    public class ZVEH_4 : PageA4Portrait
    {
        public ZVEH_4()
        {
            PdfPageFilePath = "ZVEH_4.pdf";
            PageStreamNumber = "4";
        }

        public ZVEH_4(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 116, 83);
        }
    }
}
