/*
 * Definition models for structure objects and their parameters, for fuse types and fuses, and for
 * instruments with their variants. Links between them are ids: a structure object names its
 * parents, parameters and area groups, a fuse names its fuse type, and an instrument names its
 * variants. Each list starts empty and is get-only.
 */
using System.Collections.Generic;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;

namespace Ion.Sdk.Ddr.Models.StructureObjectsModels
{
    public class StructureObjectInfo : BaseModel
    {
        public bool IsObsolete { get; set; }

        public int ObjectNamingParameterInfoId { get; set; }

        /// <summary>
        /// Parents appear twice: as bare ids in ParentIds, and with per-parent regions in
        /// ParentInfoList. Nothing here keeps the two lists in step.
        /// </summary>
        public List<int> ParentIds { get; } = new List<int>();

        public List<StructureObjectParentInfo> ParentInfoList { get; } = new List<StructureObjectParentInfo>();

        public List<int> ParameterIds { get; } = new List<int>();

        public List<int> SubParameterInfoIds { get; } = new List<int>();

        public List<int> AreaGroupsIds { get; } = new List<int>();
    }

    public class StructureObjectParentInfo
    {
        public int StructureObjectId { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();
    }

    public class StructureParameterInfo : ParameterInfoBase
    {
    }

    public class StructureParameterValueInfo : ParameterValueInfoBase
    {
    }
}

namespace Ion.Sdk.Ddr.Models.FuseModels
{
    public class FuseTypeInfo : BaseModel
    {
        public string Unit { get; set; }

        public int ValueTypeId { get; set; }

        public bool IsObsolete { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();
    }

    public class FuseInfo : BaseModel, IChildObject
    {
        public int FuseTypeId { get; set; }

        /// <summary>
        /// Rated current, disconnection time and value are kept as text, so any number or unit
        /// parsing is left to the reader of the model.
        /// </summary>
        public string RatedCurrent { get; set; }

        public string DisconnectionTime { get; set; }

        public string Value { get; set; }

        public bool IsObsolete { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();

        /// <summary>
        /// Explicit implementation, so through IChildObject a fuse's parent is its fuse type, and
        /// that parent is never null.
        /// </summary>
        int? IChildObject.ParentId => FuseTypeId;
    }
}

namespace Ion.Sdk.Ddr.Models.InstrumentModels
{
    public class InstrumentInfo : BaseModel
    {
        public bool IsObsolete { get; set; }

        public List<SimpleRegionInfo> InRegions { get; } = new List<SimpleRegionInfo>();

        public List<int> VariantIds { get; } = new List<int>();
    }

    public class InstrumentVariantInfo : BaseModel
    {
        public string Code { get; set; }

        public bool IsObsolete { get; set; }

        public List<SimpleRegionInfo> InRegions { get; } = new List<SimpleRegionInfo>();
    }
}
