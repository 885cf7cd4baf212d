namespace Reports.TALVATEC.VDE_0100_ZVEH_ENG
{
    /// <summary>
    /// Page 5 of the protocol, closing page after the last object (no designer layout in the repository): the object's name.
    /// </summary>
    public class ZVEH_5 : PageA4Portrait
    {
        public ZVEH_5()
        {
            PdfPageFilePath = "ZVEH_5.pdf";
            PageStreamNumber = "5";
        }

        public ZVEH_5(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 116);
        }
    }
}
