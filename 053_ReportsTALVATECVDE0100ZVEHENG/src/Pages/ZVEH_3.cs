namespace Reports.TALVATEC.VDE_0100_ZVEH_ENG
{
    /// <summary>
    /// Page 3 of the protocol, the object's data and the pass/fail of its tests as plain editors (no designer layout in the repository).
    /// </summary>
    public class ZVEH_3 : PageA4Portrait
    {
        public ZVEH_3()
        {
            PdfPageFilePath = "ZVEH_3.pdf";
            PageStreamNumber = "3";
        }

        public ZVEH_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 116, 0, 3, 5, 83, 84, 85, 86, 87, 88, 89, 90, 91, 92, 93, 94, 95, 96, 97, 98);
        }
    }
}
