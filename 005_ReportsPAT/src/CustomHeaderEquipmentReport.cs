using System.Collections.Generic;

namespace Reports.PAT
{
    /// <summary>
    /// The parameters (by structure-parameter id, in order) one column of the equipment report shows for a kind of
    /// structure object.
    /// </summary>
    public class CustomHeaderEquipmentReport
    {
        public CustomHeaderEquipmentReport(int structureObjectId, string colName, List<int> parameterIds)
        {
            StructureObjectId = structureObjectId;
            ColName = colName;
            this.parameterIds = parameterIds;
        }

        public int StructureObjectId { get; }

        public string ColName { get; }

        public List<int> parameterIds { get; }
    }

    public class CustomHeaderEquipmentReportCol : List<CustomHeaderEquipmentReport>
    {
    }
}
