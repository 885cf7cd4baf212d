/*
 * Definition models for measurements. A measurement lists the ids of its parameters, results,
 * limits, graphs and formulas. A graph lists its streams, and a stream lists its axes. An
 * inspection points at its data type, which lists its predefined values. The models hold only ids,
 * and the Get...Async methods turn ids into models through DataProviderAsync.Default, so that
 * provider must be set before they are called. Lists are get-only and start empty, so callers fill
 * them with Add rather than by assigning. No call caches its result; each one asks the provider
 * again.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.CommonModels;

namespace Ion.Sdk.Ddr.Models.MeasurementModels
{
    /// <summary>
    /// Each entry of the two limit lists pairs one limit id with one result id and a comparer, so a
    /// result checked against two limits needs two entries.
    /// </summary>
    public class MeasurementInfo : BaseModel
    {
        public bool IsObsolete { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();

        public List<int> ParameterInfoIds { get; } = new List<int>();

        public List<int> SubParameterInfoIds { get; } = new List<int>();

        public List<int> ResultInfoIds { get; } = new List<int>();

        public List<int> SubResultInfoIds { get; } = new List<int>();

        public List<int> AreaGroupsIds { get; } = new List<int>();

        public List<int> GraphInfoIds { get; } = new List<int>();

        public List<int> FormulaInfoIds { get; } = new List<int>();

        public List<MeasurementResultLimitWithComparerInfo> ResultLimitWithComparerInfoList { get; } = new List<MeasurementResultLimitWithComparerInfo>();

        public List<MeasurementResultLimitWithComparerInfo> SubResultLimitWithComparerInfoList { get; } = new List<MeasurementResultLimitWithComparerInfo>();

        /// <summary>
        /// Resolves GraphInfoIds through the provider; the order of the returned list and the
        /// handling of unknown ids are left to GetModelsFromIds.
        /// </summary>
        public Task<List<MeasurementGraphInfo>> GetGraphInfoListAsync()
        {
            return DataProviderAsync.Default.GetModelsFromIds<MeasurementGraphInfo>(GraphInfoIds);
        }
    }

    /// <summary>
    /// A limit checked against a result with the comparer (e.g. "&lt;", "&gt;=").
    /// </summary>
    public class MeasurementResultLimitWithComparerInfo
    {
        public int LimitInfoId { get; set; }

        public int ResultInfoId { get; set; }

        public string Comparer { get; set; }
    }

    public class MeasurementParameterInfo : ParameterInfoBase
    {
    }

    public class MeasurementResultInfo : ParameterInfoBase
    {
        public string DisplayUnitAndPrefix { get; set; }
    }

    public class MeasurementResultLimitInfo : SettingParameterInfoBase
    {
        public int ParameterValueTypeId { get; set; }
    }

    public class MeasurementParameterValueInfo : ParameterValueInfoBase
    {
    }

    public class MeasurementResultValueInfo : ParameterValueInfoBase
    {
    }

    public class MeasurementResultLimitValueInfo : ParameterValueInfoBase
    {
    }

    public class MeasurementGraphInfo : BaseModel
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public bool IsObsolete { get; set; }

        public int ValueDataTypeId { get; set; }

        public List<int> StreamInfoIds { get; } = new List<int>();

        /// <summary>
        /// Does the same lookup as GetGraphInfoListAsync one level down, from StreamInfoIds to
        /// stream models. Axes are not resolved here, because a stream model carries only
        /// AxisInfoIds.
        /// </summary>
        public Task<List<MeasurementGraphStreamInfo>> GetStreamInfoListAsync()
        {
            return DataProviderAsync.Default.GetModelsFromIds<MeasurementGraphStreamInfo>(StreamInfoIds);
        }
    }

    public class MeasurementGraphStreamInfo : BaseModel
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public bool IsObsolete { get; set; }

        public List<int> AxisInfoIds { get; } = new List<int>();
    }

    /// <summary>
    /// An axis of a graph stream; AssociatedObjectTypeId says what AssociatedObjectId points at
    /// (see Enums.AssociatedObjectType).
    /// </summary>
    public class MeasurementGraphStreamAxisInfo : BaseModel, IChildObject
    {
        public string Caption { get; set; }

        public string KeyStringName { get; set; }

        public bool IsObsolete { get; set; }

        public int StreamId { get; set; }

        public int ValueDataTypeId { get; set; }

        public int AssociatedObjectTypeId { get; set; }

        public int AssociatedObjectId { get; set; }

        /// <summary>
        /// Explicit implementation, so ParentId is seen only through IChildObject; it always yields
        /// StreamId and is never null.
        /// </summary>
        int? IChildObject.ParentId => StreamId;
    }

    public class MeasurementInspectionInfo : BaseModel
    {
        public int MeasurementInspectionTypeId { get; set; }

        public int DataTypeId { get; set; }

        public bool IsVisible { get; set; }

        public bool IsObsolete { get; set; }

        /// <summary>
        /// Nullable, unlike the other ids of this model, so an inspection can stand without a
        /// parent inspection.
        /// </summary>
        public int? ParentInspectionInfoId { get; set; }

        public List<SimpleRegionInfo> RegionInfoList { get; } = new List<SimpleRegionInfo>();

        /// <summary>
        /// Fetches one model by DataTypeId; the data type's predefined values need a second call,
        /// GetPredefinedValueInfoListAsync.
        /// </summary>
        public Task<MeasurementInspectionDataTypeInfo> GetDataTypeInfoAsync()
        {
            return DataProviderAsync.Default.GetModel<MeasurementInspectionDataTypeInfo>(DataTypeId);
        }
    }

    public class MeasurementInspectionDataTypeInfo : BaseModel
    {
        public List<int> PredefinedValueInfoIds { get; } = new List<int>();

        public Task<List<MeasurementInspectionDataTypePredefinedValueInfo>> GetPredefinedValueInfoListAsync()
        {
            return DataProviderAsync.Default.GetModelsFromIds<MeasurementInspectionDataTypePredefinedValueInfo>(PredefinedValueInfoIds);
        }
    }

    public interface IMeasurementInspectionDataTypePredefinedValueInfo
    {
        int Id { get; }
    }

    /// <summary>
    /// The interface asks only for Id; this class declares none, so Id comes from BaseModel.
    /// </summary>
    public class MeasurementInspectionDataTypePredefinedValueInfo : BaseModel, IMeasurementInspectionDataTypePredefinedValueInfo
    {
        public int EnumValue { get; set; }
    }
}
