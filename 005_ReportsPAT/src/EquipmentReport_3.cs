namespace Reports.PAT
{
    /// <summary>
    /// Page 3 of the equipment report (no designer layout in the repository): the closing remarks and the signature as plain editors.
    /// </summary>
    public class EquipmentReport_3 : PageA4Portrait
    {
        public EquipmentReport_3()
        {
            PdfPageFilePath = "PAT_ENG_3.pdf";
            PageStreamNumber = "3";
        }

        public EquipmentReport_3(Reports.Helper.ReportPageInfo info)
            : this()
        {
            ReportPageInfo = info;
            Text = info.WizardObject.Name;
            AddParameterEditors(120, 4, 5, 43);
        }
    }
}
