/*
 * Exposes the measurement parameters held in IntLayer.MeasurementParameters as
 * MeasurementParameterInfo models through the repository interface. Every lookup walks that
 * sequence in its stored order and passes each match to ConvertToModel. ConvertToModel flattens
 * one parameter into a new model and reduces its values and formulas to lists of ids. LoadList
 * fills a caller-supplied list inside a started task. The other methods do their work
 * synchronously before returning and only wrap the finished result with Task.FromResult.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Enums;
using Ion.Sdk.Ddr.Models.CommonModels;
using Ion.Sdk.Ddr.Models.MeasurementModels;
using InterLayer.Common.CommonSimpleNodes;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.Measurements.DataSets.Parameter;

namespace InterLayer.DdrLoaderAsync.Repositories.Measurement
{
    public class MeasurementParameterInfoAsync : IBaseAsyncInterLayerRepository<MeasurementParameterInfo>
    {
        /// <summary>
        /// Appends one converted model per parameter to items, which the caller owns; nothing is
        /// cleared first, so existing entries stay in front. The conversion runs inside the
        /// returned task, so items must not be read or changed until that task has been awaited.
        /// </summary>
        public Task LoadList(List<MeasurementParameterInfo> items)
        {
            Task taskWork = new Task(() =>
            {
                foreach (MeasurementParameter modelWork in IntLayer.MeasurementParameters)
                {
                    items.Add(ConvertToModel(modelWork));
                }
            });
            // The task is created cold and must be started here, otherwise awaiting the returned
            // task would never complete. Start queues it on the current task scheduler.
            taskWork.Start();
            return taskWork;
        }

        /// <summary>
        /// Returns the first parameter whose Id equals id, or a completed task holding null when
        /// none matches; any later parameter with the same Id is never reached.
        /// </summary>
        public Task<MeasurementParameterInfo?> GetModel(int id)
        {
            foreach (MeasurementParameter modelWork in IntLayer.MeasurementParameters)
            {
                if (modelWork.Id == id)
                {
                    MeasurementParameterInfo parameter = ConvertToModel(modelWork);
                    return Task.FromResult<MeasurementParameterInfo?>(parameter);
                }
            }
            return Task.FromResult<MeasurementParameterInfo?>(null);
        }

        /// <summary>
        /// Name is compared with ordinal string equality, so case must match exactly; a null name
        /// matches only a parameter whose Name is null.
        /// </summary>
        public Task<MeasurementParameterInfo?> GetModelByName(string name)
        {
            foreach (MeasurementParameter modelWork in IntLayer.MeasurementParameters)
            {
                if (modelWork.Name == name)
                {
                    MeasurementParameterInfo parameter = ConvertToModel(modelWork);
                    return Task.FromResult<MeasurementParameterInfo?>(parameter);
                }
            }
            return Task.FromResult<MeasurementParameterInfo?>(null);
        }

        /// <summary>
        /// Results follow the order of IntLayer.MeasurementParameters, not the order of ids. For
        /// ids [5, 9] and stored ids 9, 3, 5, 7, the result is models for 9 then 5, and the loop
        /// stops before 7 is examined. Ids with no match are simply absent, and each ids.Contains
        /// call is a linear scan of the list.
        /// </summary>
        public Task<List<MeasurementParameterInfo>> GetModelsFromIds(List<int> ids)
        {
            List<MeasurementParameterInfo> parameters = new();

            foreach (MeasurementParameter modelWork in IntLayer.MeasurementParameters)
            {
                if (ids.Contains(modelWork.Id))
                {
                    parameters.Add(ConvertToModel(modelWork));
                }
                // Exits early once as many models as requested ids have been collected. With an
                // empty ids list the check succeeds on the first element, giving an empty result.
                // When ids repeats a value the count is never reached and the whole sequence is
                // scanned.
                if (parameters.Count == ids.Count)
                {
                    break;
                }
            }
            return Task.FromResult(parameters);
        }

        /// <summary>
        /// Same matching and early exit as GetModelsFromIds, applied to names with exact string
        /// equality.
        /// </summary>
        public Task<List<MeasurementParameterInfo>> GetModelsFromNames(List<string> names)
        {
            List<MeasurementParameterInfo> parameters = new();

            foreach (MeasurementParameter modelWork in IntLayer.MeasurementParameters)
            {
                if (names.Contains(modelWork.Name))
                {
                    parameters.Add(ConvertToModel(modelWork));
                }
                if (parameters.Count == names.Count)
                {
                    break;
                }
            }
            return Task.FromResult(parameters);
        }

        public Task<List<MeasurementParameterInfo>> GetAllModels()
        {
            List<MeasurementParameterInfo> parameters = new();

            foreach (MeasurementParameter modelWork in IntLayer.MeasurementParameters)
            {
                parameters.Add(ConvertToModel(modelWork));
            }
            return Task.FromResult(parameters);
        }

        /// <summary>
        /// Copies scalar fields straight across and groups the Pc, instrument and parameter flags
        /// into their three property objects. ParameterPointer may be absent, which yields a null
        /// ParameterInfoPointerId. ValueDataType, UnitAndPrefix, and its Unit and DefaultPrefix are
        /// dereferenced directly and must be present.
        /// </summary>
        private MeasurementParameterInfo ConvertToModel(MeasurementParameter parameter)
        {
            MeasurementParameterInfo measurementParameter = new MeasurementParameterInfo()
            {
                Id = parameter.Id,
                Name = parameter.Name,
                KeyStringName = parameter.KeyStringName,
                Caption = parameter.Caption,
                IsGlobal = parameter.IsGlobal,
                IsLocked = parameter.IsLockedForChange,
                ParameterInfoPointerId = parameter.ParameterPointer?.Id,
                UnitId = parameter.UnitAndPrefix.Unit.Id,
                UnitPrefixId = parameter.UnitAndPrefix.DefaultPrefix.Id,
                ValueDataTypeId = parameter.ValueDataType.Id,
                PcProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.PcProperties
                {
                    EditableInSettings = parameter.PcEditableInSettings,
                    EditableLocal = parameter.PcEditableLocal,
                    VisibleInSettings = parameter.PcVisibleInSettings,
                    VisibleLocal = parameter.PcVisibleLocal,
                },
                ParameterProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.ParameterProperties
                {
                    AllowCustomDropDownValues = parameter.AllowCustomDropDownValues,
                    AllowCustomValues = parameter.AllowCustomValues,
                    IsObsolete = parameter.IsObsolete
                },
                InstrumentProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.InstrumentProperties
                {
                    EditableInSettings = parameter.InstrumentEditableInSettings,
                    EditableLocal = parameter.InstrumentEditableLocal,
                    VisibleInSettings = parameter.InstrumentVisibleInSettings,
                    VisibleLocal = parameter.InstrumentVisibleLocal
                }
            };
            // Regions are converted by the ConvertToSimpleRegions extension and appended. Values
            // and formulas are recorded only by Id; the full value models come from
            // MeasurementParameterValueInfoAsync, keyed by this parameter's Id.
            measurementParameter.RegionInfoList.AddRange(parameter.InRegions.ConvertToSimpleRegions());
            foreach (var item in parameter.Values)
            {
                measurementParameter.ValueInfoIds.Add(item.Id);
            }
            foreach (var item in parameter.Formulas)
            {
                measurementParameter.FormulaInfoIds.Add(item.Id);
            }
            return measurementParameter;
        }
    }
}
