/*
 * Declares the shared data definition models. Most derive from BaseModel and are cached by integer
 * id and found by Name; the two SoGeneric classes derive from GuIdModel and are cached by guid.
 * RegionInfo links a child region to its master through IChildObject. AreaGroupInfo lists the
 * regions it applies to as a master id plus a child mask.
 */
using System.Collections.Generic;
using Ion.Sdk.Ddr.Models.Base;

namespace Ion.Sdk.Ddr.Models.CommonModels
{
    public class UnitInfo : BaseModel
    {
        public string CodedValue { get; set; }

        public string DisplayValue { get; set; }
    }

    public class UnitPrefixInfo : BaseModel
    {
        public string CodedValue { get; set; }

        public double Factor { get; set; }
    }

    public class ParameterValueTypeInfo : BaseModel
    {
    }

    public class GraphValueTypeInfo : BaseModel
    {
    }

    public class AxesValueTypeInfo : BaseModel
    {
    }

    public class GeneralStatusInfo : BaseModel
    {
        public int GenStatus { get; set; }
    }

    public class FormulaInfo : BaseModel
    {
        public string Script { get; set; }

        public bool IsObsolete { get; set; }
    }

    public class AreaGroupInfo : BaseModel
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public string Description { get; set; }

        public bool IsObsolete { get; set; }

        /// <summary>
        /// The list is created empty and is read-only as a reference; items are added to it, not
        /// replaced.
        /// </summary>
        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();
    }

    public class LanguageInfo : BaseModel
    {
        public string Code { get; set; }

        public bool IsObsolete { get; set; }
    }

    /// <summary>
    /// A data region; a master region has no MasterRegionInfoId, a child region's MaskValue is its bit.
    /// </summary>
    public class RegionInfo : BaseModel, IChildObject
    {
        /// <summary>
        /// Explicit implementation: ParentId is visible only through IChildObject and returns
        /// MasterRegionInfoId, which is null for a master region.
        /// </summary>
        int? IChildObject.ParentId => MasterRegionInfoId;

        public uint MaskValue { get; set; }

        public int? MasterRegionInfoId { get; set; }

        public bool IsObsolete { get; set; }
    }

    /// <summary>
    /// A master region id with the mask of the child regions an item is valid in.
    /// </summary>
    public class SimpleRegionInfo
    {
        public int Id { get; set; }

        /// <summary>
        /// Combines the MaskValue bits of the allowed child regions; e.g. child regions with masks
        /// 1 and 4 give 5.
        /// </summary>
        public uint ChildMask { get; set; }
    }

    public class VersionInfo : BaseModel
    {
        public string Version { get; set; }
    }

    public class SoGenericGroupInfo : GuIdModel
    {
        /// <summary>
        /// Declares its own Name because GuIdModel has none; AsyncDataHolder.GetModelByName
        /// searches only id-cached IBaseModel models, so it does not see this one.
        /// </summary>
        public string Name { get; set; }

        public string Caption { get; set; }

        public string Description { get; set; }
    }

    public class SoGenericGroupParametersPosIdx : GuIdModel
    {
        public int SoId { get; set; }

        public int ParamId { get; set; }

        public int PossIdx { get; set; }

        public string GroupGuid { get; set; }
    }
}
