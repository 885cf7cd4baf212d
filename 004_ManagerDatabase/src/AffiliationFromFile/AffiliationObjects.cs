using System.Collections.Generic;
using Manager.Database.StructureDefinition.Parameters;

namespace Manager.Database.StructureDefinition.Parameters
{
    /// <summary>
    /// One record of affiliation data (a client, an installation): values by structure-parameter id.
    /// </summary>
    public class GenericValueParameter
    {
        public string Name { get; set; }

        public Dictionary<int, string> Values { get; } = new Dictionary<int, string>();

        public override string ToString()
        {
            return Name;
        }
    }
}

namespace Manager.Database.AffiliationFromFile
{
    public class AffiliationObjectTypedList : List<GenericValueParameter>
    {
    }

    /// <summary>
    /// The affiliation records the report pages offer to fill their fields from.
    /// </summary>
    public static class AffiliationObjectCollection
    {
        public static AffiliationObjectTypedList AffObjectColl { get; } = new AffiliationObjectTypedList();
    }
}
