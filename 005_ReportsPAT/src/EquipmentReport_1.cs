namespace Reports.PAT
{
    /// <summary>
    /// Page 1 of the equipment report (no designer layout in the repository): the report header and the instruments as plain editors.
    /// </summary>
    public class EquipmentReport_1 : PageA4Portrait
    {
        public EquipmentReport_1()
        {
            PdfPageFilePath = "PAT_ENG_1.pdf";
            PageStreamNumber = "1";
        }

        public EquipmentReport_1(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 0, 1, 2, 31, 32, 33, 34, 42);
        }
    }
}
