/*
 * Converts the result limits in IntLayer.MeasurementResultLimits into MeasurementResultLimitInfo
 * models for the repository interface. Queries walk the limits in stored order and hand each match
 * to ConvertToModel. LoadList does this inside a started task that fills the caller's list, while
 * the other methods finish synchronously and return Task.FromResult. Unlike the result repository,
 * the limit model records the global and locked flags and exposes the instrument visibility and
 * edit flags twice.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.Measurements.DataSets.Limits;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementResultLimitInfoAsync : IBaseAsyncInterLayerRepository<MeasurementResultLimitInfo>
    {
        /// <summary>
        /// Items is appended to, not replaced, from inside the task; wait for the task to finish
        /// before reading or changing it.
        /// </summary>
        public Task LoadList(List<MeasurementResultLimitInfo> items)
        {
            Task taskWork = new Task(() =>
            {
                foreach (MeasurementResultLimit limit in IntLayer.MeasurementResultLimits)
                {
                    items.Add(ConvertToModel(limit));
                }
            });
            // Start queues the cold task on the current scheduler; without it the returned task
            // never completes.
            taskWork.Start();
            return taskWork;
        }

        /// <summary>
        /// Returns the first limit with a matching Id, or null wrapped in a completed task.
        /// </summary>
        public Task<MeasurementResultLimitInfo?> GetModel(int id)
        {
            foreach (MeasurementResultLimit limit in IntLayer.MeasurementResultLimits)
            {
                if (limit.Id == id)
                {
                    return Task.FromResult<MeasurementResultLimitInfo?>(ConvertToModel(limit));
                }
            }
            return Task.FromResult<MeasurementResultLimitInfo?>(null);
        }

        /// <summary>
        /// Only an exact, case-sensitive match on Name counts, and the first one found is returned.
        /// </summary>
        public Task<MeasurementResultLimitInfo?> GetModelByName(string name)
        {
            foreach (MeasurementResultLimit limit in IntLayer.MeasurementResultLimits)
            {
                if (limit.Name == name)
                {
                    return Task.FromResult<MeasurementResultLimitInfo?>(ConvertToModel(limit));
                }
            }
            return Task.FromResult<MeasurementResultLimitInfo?>(null);
        }

        /// <summary>
        /// Collects matches in the order the limits are stored. For ids [7, 1] and stored ids 1, 7,
        /// 3, the result is models for 1 then 7, and 3 is never visited because the count check
        /// below has already been met.
        /// </summary>
        public Task<List<MeasurementResultLimitInfo>> GetModelsFromIds(List<int> ids)
        {
            List<MeasurementResultLimitInfo> resultLimits = new();

            foreach (MeasurementResultLimit limit in IntLayer.MeasurementResultLimits)
            {
                if (ids.Contains(limit.Id))
                {
                    resultLimits.Add(ConvertToModel(limit));
                }
                // Stops when the number found equals ids.Count. An empty ids list therefore stops
                // after one element with nothing collected. A repeated id means the target is
                // never reached and the scan runs to the end.
                if (resultLimits.Count == ids.Count)
                {
                    break;
                }
            }
            return Task.FromResult(resultLimits);
        }

        /// <summary>
        /// Same shape as GetModelsFromIds, keyed on names with exact string equality.
        /// </summary>
        public Task<List<MeasurementResultLimitInfo>> GetModelsFromNames(List<string> names)
        {
            List<MeasurementResultLimitInfo> resultLimits = new();

            foreach (MeasurementResultLimit limit in IntLayer.MeasurementResultLimits)
            {
                if (names.Contains(limit.Name))
                {
                    resultLimits.Add(ConvertToModel(limit));
                }
                if (resultLimits.Count == names.Count)
                {
                    break;
                }
            }
            return Task.FromResult(resultLimits);
        }

        /// <summary>
        /// Converts every limit with no filtering; an empty source gives an empty list.
        /// </summary>
        public Task<List<MeasurementResultLimitInfo>> GetAllModels()
        {
            List<MeasurementResultLimitInfo> resultLimits = new();

            foreach (MeasurementResultLimit limit in IntLayer.MeasurementResultLimits)
            {
                resultLimits.Add(ConvertToModel(limit));
            }
            return Task.FromResult(resultLimits);
        }
        /// <summary>
        /// The flat VisibleInSettings, EditableInSettings, VisibleInMeasurements and
        /// EditableInMeasurements fields read the same Instrument flags as InstrumentProperties, so
        /// both carry identical values. The Local flags map to the InMeasurements names.
        /// ValueDataType is stored as ParameterValueTypeId. ValueDataType, UnitAndPrefix, and its
        /// Unit and DefaultPrefix must be set because they are dereferenced directly.
        /// </summary>
        private MeasurementResultLimitInfo ConvertToModel(MeasurementResultLimit limit)
        {
            MeasurementResultLimitInfo resultLimitInfo = new MeasurementResultLimitInfo
            {
                Id = limit.Id,
                Name = limit.Name,
                ParameterValueTypeId = limit.ValueDataType.Id,
                UnitId = limit.UnitAndPrefix.Unit.Id,
                UnitPrefixId = limit.UnitAndPrefix.DefaultPrefix.Id,
                AllowCustumValues = limit.AllowCustomValues,
                AllowCustomDropDownValues = limit.AllowCustomDropDownValues,
                IsObsolete = limit.IsObsolete,
                IsGlobal = limit.IsGlobal,
                VisibleInSettings = limit.InstrumentVisibleInSettings,
                EditableInSettings = limit.InstrumentEditableInSettings,
                VisibleInMeasurements = limit.InstrumentVisibleLocal,
                EditableInMeasurements = limit.InstrumentEditableLocal,
                IsLocked = limit.IsLockedForChange,
                KeyStringName = limit.KeyStringName,
                Caption = limit.Caption,
                PcProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.PcProperties
                {
                    EditableInSettings = limit.PcEditableInSettings,
                    EditableLocal = limit.PcEditableLocal,
                    VisibleInSettings = limit.PcVisibleInSettings,
                    VisibleLocal = limit.PcVisibleLocal,
                },
                InstrumentProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.InstrumentProperties
                {
                    EditableInSettings = limit.InstrumentEditableInSettings,
                    EditableLocal = limit.InstrumentEditableLocal,
                    VisibleInSettings = limit.InstrumentVisibleInSettings,
                    VisibleLocal = limit.InstrumentVisibleLocal
                }
            };
            // Regions are appended after the object is built, and values are kept only as Ids.
            resultLimitInfo.RegionInfoList.AddRange(limit.InRegions.ConvertToSimpleRegions());
            foreach (var item in limit.Values)
            {
                resultLimitInfo.ValueInfoIds.Add(item.Id);
            }
            return resultLimitInfo;
        }
    }
}
