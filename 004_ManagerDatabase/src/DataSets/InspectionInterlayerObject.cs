using InterLayer.Measurements.DataSets.Inspections;

namespace Manager.Database.DataSets
{
    /// <summary>
    /// An inspection with its definition, as an autotest step holds it.
    /// </summary>
    public class InspectionInterlayerObject
    {
        public InspectionInterlayerObject(Inspection definition)
        {
            BaseInterlayerObjectDefinition = definition;
        }

        public Inspection BaseInterlayerObjectDefinition { get; }

        public InspectionInterlayerObject DeepCopy()
        {
            return new InspectionInterlayerObject(BaseInterlayerObjectDefinition);
        }
    }
}
