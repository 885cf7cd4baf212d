/*
 * Base shapes for parameter definitions and their selectable values. The two parameter bases
 * differ mainly in where flags live: ParameterInfoBase groups them in property objects, while
 * SettingParameterInfoBase holds them as its own members. Parameters reach their values through
 * ValueInfoIds, and each value points back by ParentId, so the link is carried on both sides.
 * Profile and optional parameters add only ValueDataTypeId to their base.
 */
using System.Collections.Generic;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.PropertiesModels;

namespace Ion.Sdk.Ddr.Models
{
    /// <summary>
    /// Shape shared by structure and measurement parameters.
    /// </summary>
    public abstract class ParameterInfoBase : BaseModel
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public int ValueDataTypeId { get; set; }

        public int UnitId { get; set; }

        public int UnitPrefixId { get; set; }

        public bool IsGlobal { get; set; }

        public bool IsLocked { get; set; }

        public int? ParameterInfoPointerId { get; set; }

        /// <summary>
        /// ParameterInfoBase keeps its custom-value and obsolete flags in ParameterProperties,
        /// whereas SettingParameterInfoBase keeps the matching flags directly. These three objects
        /// have no initializer and stay null until set.
        /// </summary>
        public ParameterProperties ParameterProperties { get; set; }

        public PcProperties PcProperties { get; set; }

        public InstrumentProperties InstrumentProperties { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();

        public List<int> ValueInfoIds { get; } = new List<int>();

        public List<int> FormulaInfoIds { get; } = new List<int>();
    }

    /// <summary>
    /// Shape shared by result limits, profile and optional parameters.
    /// </summary>
    public abstract class SettingParameterInfoBase : BaseModel
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public int UnitId { get; set; }

        public int UnitPrefixId { get; set; }

        /// <summary>
        /// Named AllowCustumValues here and AllowCustomValues in ParameterProperties, so code
        /// mapping one to the other has to pair the names itself.
        /// </summary>
        public bool AllowCustumValues { get; set; }

        public bool AllowCustomDropDownValues { get; set; }

        public bool IsObsolete { get; set; }

        public bool IsGlobal { get; set; }

        public bool IsLocked { get; set; }

        /// <summary>
        /// Visibility and editability are separate flags for settings and for measurements, so an
        /// item can be shown in either place without being editable there.
        /// </summary>
        public bool VisibleInSettings { get; set; }

        public bool EditableInSettings { get; set; }

        public bool VisibleInMeasurements { get; set; }

        public bool EditableInMeasurements { get; set; }

        public PcProperties PcProperties { get; set; }

        public InstrumentProperties InstrumentProperties { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();

        public List<int> ValueInfoIds { get; } = new List<int>();
    }

    /// <summary>
    /// One selectable value of a parameter; ParentId is the parameter, ChildId/ChildTypeId the
    /// parameter the value opens, if any.
    /// </summary>
    public abstract class ParameterValueInfoBase : BaseModel, IChildObject
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public bool IsObsolete { get; set; }

        public bool IsDefaultValue { get; set; }

        /// <summary>
        /// Public and settable, it implements IChildObject.ParentId implicitly. The axis and fuse
        /// models instead derive their ParentId from another id.
        /// </summary>
        public int? ParentId { get; set; }

        public int? ChildId { get; set; }

        /// <summary>
        /// Not nullable, so it holds a value even when ChildId is null.
        /// </summary>
        public int ChildTypeId { get; set; }

        public List<SimpleRegionInfo> RegionInfos { get; } = new List<SimpleRegionInfo>();
    }
}

namespace Ion.Sdk.Ddr.Models.ProfileModels
{
    public class ProfileParameterInfo : SettingParameterInfoBase
    {
        /// <summary>
        /// ValueDataTypeId is declared here and in OptionalParameterInfo rather than in
        /// SettingParameterInfoBase, so MeasurementResultLimitInfo lacks it and carries
        /// ParameterValueTypeId instead.
        /// </summary>
        public int ValueDataTypeId { get; set; }
    }

    public class ProfileParameterValueInfo : ParameterValueInfoBase
    {
    }
}

namespace Ion.Sdk.Ddr.Models.OptionalParameterModels
{
    public class OptionalParameterInfo : SettingParameterInfoBase
    {
        public int ValueDataTypeId { get; set; }
    }

    public class OptionalParameterValueInfo : ParameterValueInfoBase
    {
    }
}
