/*
 * Serves measurement results from IntLayer.MeasurementResults as MeasurementResultInfo models,
 * using the same lookup scheme as the parameter repository. Each query scans the results in stored
 * order and converts matches through ConvertToModel. Only LoadList runs its work on a started
 * task; the others complete before returning and wrap their result in Task.FromResult. The
 * converted models keep values and regions but carry no global, locked, pointer or formula data.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.Measurements.DataSets.Result;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementResultInfoAsync : IBaseAsyncInterLayerRepository<MeasurementResultInfo>
    {
        /// <summary>
        /// Appends to the caller's list without clearing it. The list is filled from inside the
        /// task, so it must not be used until the task completes.
        /// </summary>
        public Task LoadList(List<MeasurementResultInfo> items)
        {
            Task taskWork = new Task(() =>
            {
                foreach (MeasurementResult result in IntLayer.MeasurementResults)
                {
                    items.Add(ConvertToModel(result));
                }
            });
            // Starting the cold task is required; an unstarted task would leave callers awaiting
            // forever.
            taskWork.Start();
            return taskWork;
        }

        /// <summary>
        /// The first matching Id wins; no match gives a completed task holding null.
        /// </summary>
        public Task<MeasurementResultInfo?> GetModel(int id)
        {
            foreach (MeasurementResult value in IntLayer.MeasurementResults)
            {
                if (value.Id == id)
                {
                    return Task.FromResult<MeasurementResultInfo?>(ConvertToModel(value));
                }
            }
            return Task.FromResult<MeasurementResultInfo?>(null);
        }

        /// <summary>
        /// Uses an exact, case-sensitive name comparison, and only the first result with that name
        /// is returned.
        /// </summary>
        public Task<MeasurementResultInfo?> GetModelByName(string name)
        {
            foreach (MeasurementResult value in IntLayer.MeasurementResults)
            {
                if (value.Name == name)
                {
                    return Task.FromResult<MeasurementResultInfo?>(ConvertToModel(value));
                }
            }
            return Task.FromResult<MeasurementResultInfo?>(null);
        }

        /// <summary>
        /// Output is in stored order, not in ids order, and missing ids are skipped without notice.
        /// Example: ids [2, 8] over stored ids 8, 4, 2, 6 gives models for 8 and 2, then the loop
        /// stops without visiting 6.
        /// </summary>
        public Task<List<MeasurementResultInfo>> GetModelsFromIds(List<int> ids)
        {
            List<MeasurementResultInfo> results = new();

            foreach (MeasurementResult result in IntLayer.MeasurementResults)
            {
                if (ids.Contains(result.Id))
                {
                    results.Add(ConvertToModel(result));
                }
                // The count check ends the scan once every requested id could have been found. An
                // empty ids list ends it after the first element with an empty result. A repeated
                // id keeps the count below the target, so every result is scanned.
                if (results.Count == ids.Count)
                {
                    break;
                }
            }
            return Task.FromResult(results);
        }

        /// <summary>
        /// Mirrors GetModelsFromIds with names in place of ids, using exact string equality.
        /// </summary>
        public Task<List<MeasurementResultInfo>> GetModelsFromNames(List<string> names)
        {
            List<MeasurementResultInfo> results = new();

            foreach (MeasurementResult result in IntLayer.MeasurementResults)
            {
                if (names.Contains(result.Name))
                {
                    results.Add(ConvertToModel(result));
                }
                if (results.Count == names.Count)
                {
                    break;
                }
            }
            return Task.FromResult(results);
        }

        public Task<List<MeasurementResultInfo>> GetAllModels()
        {
            List<MeasurementResultInfo> results = new();

            foreach (MeasurementResult result in IntLayer.MeasurementResults)
            {
                results.Add(ConvertToModel(result));
            }
            return Task.FromResult(results);
        }

        /// <summary>
        /// Builds a new model on each call. ValueDataType, UnitAndPrefix, and its Unit and
        /// DefaultPrefix are dereferenced without checks and must be set. DisplayUnitAndPrefix is
        /// copied as it is.
        /// </summary>
        private MeasurementResultInfo ConvertToModel(MeasurementResult result)
        {
            MeasurementResultInfo resultInfo = new MeasurementResultInfo()
            {
                Id = result.Id,
                Name = result.Name,
                ValueDataTypeId = result.ValueDataType.Id,
                UnitId = result.UnitAndPrefix.Unit.Id,
                UnitPrefixId = result.UnitAndPrefix.DefaultPrefix.Id,
                DisplayUnitAndPrefix = result.UnitAndPrefix.DisplayUnitAndPrefix,
                KeyStringName = result.KeyStringName,
                Caption = result.Caption,
                PcProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.PcProperties
                {
                    EditableInSettings = result.PcEditableInSettings,
                    EditableLocal = result.PcEditableLocal,
                    VisibleInSettings = result.PcVisibleInSettings,
                    VisibleLocal = result.PcVisibleLocal,
                },
                InstrumentProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.InstrumentProperties
                {
                    EditableInSettings = result.InstrumentEditableInSettings,
                    EditableLocal = result.InstrumentEditableLocal,
                    VisibleInSettings = result.InstrumentVisibleInSettings,
                    VisibleLocal = result.InstrumentVisibleLocal,
                },
                ParameterProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.ParameterProperties
                {
                    AllowCustomDropDownValues = result.AllowCustomDropDownValues,
                    AllowCustomValues = result.AllowCustomValues,
                    IsObsolete = result.IsObsolete
                }
            };
            resultInfo.RegionInfoList.AddRange(result.InRegions.ConvertToSimpleRegions());
            // Values are kept only as Ids; the full value data is not copied into the model.
            foreach (SimpleNode value in result.Values)
            {
                resultInfo.ValueInfoIds.Add(value.Id);
            }
            return resultInfo;
        }
    }
}
