using System.Collections.Generic;
using System.Data;
using Manager.Database;
using WData.Interfaces;

namespace WData
{
    /// <summary>
    /// A structure object of the project as a report object.
    /// </summary>
    public class WizardStructureObject : IWizardObject
    {
        public string Id { get; set; }

        public string MainWizardStructureObjectId { get; set; }

        public int ObjectID { get; set; }

        public string Name { get; set; }

        public string ParentId { get; set; }

        public Instruments Instruments { get; set; } = new Instruments();

        public WizardData WizardData { get; set; }

        public WizardObjectData WizardObjectData { get; } = new WizardObjectData();
    }

    /// <summary>
    /// The values (by wizard-parameter id) and tables (by table id) of a report object.
    /// </summary>
    public class WizardObjectData
    {
        public List<StoredData> WizardStoredData { get; } = new List<StoredData>();

        public List<WizardTable> WizardTables { get; } = new List<WizardTable>();
    }

    /// <summary>
    /// The value of one wizard parameter, as text (a value with unit as StoredValue writes it; a picture in Base64).
    /// </summary>
    public class StoredData
    {
        public StoredData(int wizardParameterId, string value)
        {
            WizardParameterId = wizardParameterId;
            Value = value;
        }

        public int WizardParameterId { get; set; }

        public string Value { get; set; }
    }

    /// <summary>
    /// A table of a report object; its columns are named by wizard-parameter id.
    /// </summary>
    public class WizardTable
    {
        public const string AutoIncrementColumnName = "Id";

        public WizardTable()
        {
        }

        public WizardTable(int tableId)
        {
            TableId = tableId;
        }

        public int TableId { get; set; }

        public DataTable Table { get; set; } = new DataTable();

        /// <summary>
        /// Adds the hidden row key "Id" (1, 2, ...) unless the table has it.
        /// </summary>
        public static void addAutoIncrementColumn(DataTable table)
        {
            if (table.Columns.Contains(AutoIncrementColumnName))
            {
                return;
            }
            var column = table.Columns.Add(AutoIncrementColumnName, typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;
            column.ExtendedProperties.Add("Visible", false);
        }
    }

    /// <summary>
    /// Appliances and their measurements ("Appliances" and "Measurements" tables) of an equipment report.
    /// </summary>
    public class WizardApplianceCollection : DataSet
    {
    }
}
