using Manager.Database;
using WData.Interfaces;

namespace WData
{
    /// <summary>
    /// The report object of an appliance report (equipment, EV charger): the selected appliances with their
    /// measurements as one data set, with the values and instruments of the report.
    /// </summary>
    public class WizardPATObject : IWizardObject
    {
        public string Id { get; set; }

        public string MainWizardStructureObjectId { get; set; }

        public int ObjectID { get; set; }

        public string Name { get; set; }

        public string ParentId { get; set; }

        public Instruments Instruments { get; set; } = new Instruments();

        public WizardData WizardData { get; set; }

        public WizardObjectData WizardObjectData { get; } = new WizardObjectDataClassPAT();
    }

    /// <summary>
    /// The values and tables of an appliance report object, with its appliances and their measurements.
    /// </summary>
    public class WizardObjectDataClassPAT : WizardObjectData
    {
        public WizardApplianceCollection ApplianceList { get; set; }
    }

    /// <summary>
    /// What a row of an appliance report's measurement table is; kept in its "RowType" column.
    /// </summary>
    public enum TableRowType
    {
        Groupname,
        Title,
        Measurement,
        GetMeasurementValues,
        VisualCheck
    }
}
