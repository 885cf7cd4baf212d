using Manager.Database;

namespace WData.Interfaces
{
    /// <summary>
    /// One object of a report (a structure object or a set of appliances) with the values and tables its pages show.
    /// </summary>
    public interface IWizardObject
    {
        string Id { get; set; }

        /// <summary>
        /// The object whose data the report takes in first: the object itself or an ancestor whose parameters it merged.
        /// </summary>
        string MainWizardStructureObjectId { get; set; }

        int ObjectID { get; set; }

        string Name { get; set; }

        string ParentId { get; set; }

        Instruments Instruments { get; set; }

        WizardData WizardData { get; set; }

        WizardObjectData WizardObjectData { get; }
    }
}
