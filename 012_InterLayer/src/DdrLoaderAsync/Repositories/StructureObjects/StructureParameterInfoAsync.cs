/*
 * Turns the structure parameters in IntLayer.StructureParameters into StructureParameterInfo
 * models. It offers the same lookups as the profile repository: a task-based LoadList, plus single
 * and batch lookups that run synchronously and return completed tasks. Every result comes from
 * ConvertToModel, which keeps values and formulas only as id lists and groups flags into PC,
 * parameter and instrument property objects. Results always follow the order of the source
 * collection.
 */
namespace InterLayer.DdrLoaderAsync.Repositories.StructureObjects
{
    using global::InterLayer.Common.CommonSimpleNodes;
    using DBParameters.DataSets.StructureParameters;
    using Extensions;
    using Ion.Sdk.Ddr.Models.CommonModels;
    using Ion.Sdk.Ddr.Models.PropertiesModels;
    using Ion.Sdk.Ddr.Models.StructureObjectsModels;
    using Interfaces;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading.Tasks;

    public class StructureParameterInfoAsync : IBaseAsyncInterLayerRepository<StructureParameterInfo>
    {
        public Task LoadList(List<StructureParameterInfo> items)
        {
            // Started at once on the current scheduler. It appends to the caller's list without
            // clearing it, so the caller must await it before using items.
            var task = new Task(() =>
            {
                foreach (var param in IntLayer.StructureParameters)
                {
                    items.Add(ConvertToModel(param));
                }
            });
            task.Start();
            return task;
        }

        /// <summary>
        /// Completes synchronously. It returns the first match by id, or a task holding null when
        /// none matches.
        /// </summary>
        public Task<StructureParameterInfo> GetModel(int id)
        {
            foreach (var param in IntLayer.StructureParameters)
            {
                if (param.Id == id)
                {
                    return Task.FromResult(ConvertToModel(param));
                }
            }

            return Task.FromResult<StructureParameterInfo>(null);
        }

        /// <summary>
        /// Name matching uses ordinal, case-sensitive string equality, and the first match wins.
        /// </summary>
        public Task<StructureParameterInfo> GetModelByName(string name)
        {
            foreach (var param in IntLayer.StructureParameters)
            {
                if (param.Name == name)
                {
                    return Task.FromResult(ConvertToModel(param));
                }
            }

            return Task.FromResult<StructureParameterInfo>(null);
        }

        public Task<List<StructureParameterInfo>> GetModelsFromIds(List<int> ids)
        {
            var result = new List<StructureParameterInfo>();

            foreach (var param in IntLayer.StructureParameters)
            {
                if (ids.Contains(param.Id))
                {
                    result.Add(ConvertToModel(param));
                }

                // Ends the scan once the result holds as many models as ids were requested. An
                // empty ids list ends it after the first parameter with an empty result. With ids
                // [5, 5] and a single parameter 5, the count stays at 1, so the whole collection
                // is walked.
                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }

            return Task.FromResult(result);
        }

        public Task<List<StructureParameterInfo>> GetModelsFromNames(List<string> names)
        {
            var result = new List<StructureParameterInfo>();

            foreach (var param in IntLayer.StructureParameters)
            {
                if (names.Contains(param.Name))
                {
                    result.Add(ConvertToModel(param));
                }

                // Uses the same early exit as the id batch, counted against names. Names with no
                // matching parameter are left out without notice.
                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }

            return Task.FromResult(result);
        }

        public Task<List<StructureParameterInfo>> GetAllModels()
        {
            var result = new List<StructureParameterInfo>();

            foreach (var param in IntLayer.StructureParameters)
            {
                result.Add(ConvertToModel(param));
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// ValueDataType, UnitAndPrefix.Unit and DefaultPrefix must be non-null or this conversion
        /// throws. ParameterPointer is optional, and ParameterInfoPointerId is null when it is
        /// missing. Unlike the profile model, the obsolete and custom-value flags sit in
        /// ParameterProperties, not on the model itself.
        /// </summary>
        private StructureParameterInfo ConvertToModel(StructureParameter parameter)
        {
            var model = new StructureParameterInfo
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
                PcProperties = new PcProperties
                {
                    EditableInSettings = parameter.PcEditableInSettings,
                    EditableLocal = parameter.PcEditableLocal,
                    VisibleInSettings = parameter.PcVisibleInSettings,
                    VisibleLocal = parameter.PcVisibleLocal
                },
                ParameterProperties = new ParameterProperties
                {
                    AllowCustomDropDownValues = parameter.AllowCustomDropDownValues,
                    AllowCustomValues = parameter.AllowCustomValues,
                    IsObsolete = parameter.IsObsolete
                },
                InstrumentProperties = new InstrumentProperties
                {
                    EditableInSettings = parameter.InstrumentEditableInSettings,
                    EditableLocal = parameter.InstrumentEditableLocal,
                    VisibleInSettings = parameter.InstrumentVisibleInSettings,
                    VisibleLocal = parameter.InstrumentVisibleLocal
                }
            };

            model.RegionInfoList.AddRange(parameter.InRegions.ConvertToSimpleRegions());

            foreach (var value in parameter.Values)
            {
                model.ValueInfoIds.Add(value.Id);
            }

            // Formulas, like values, are kept only as ids. The value ids match the models built by
            // StructureParameterValueInfoAsync, whose Id comes from the same value nodes.
            foreach (var formula in parameter.Formulas)
            {
                model.FormulaInfoIds.Add(formula.Id);
            }

            return model;
        }

    }
}
