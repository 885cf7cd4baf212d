/*
 * Builds optional parameter models from IntLayer.ExtendedParameters, following the same access
 * pattern as the measurement repositories. LoadList fills a given list on a started task. The id,
 * name and list lookups scan synchronously and return completed tasks holding the first match, a
 * null model, or a list in collection order. ConvertToModel does the mapping: it flattens unit and
 * prefix to ids, splits visibility and editability into PC and instrument groups, converts regions
 * through an extension method, and keeps only the ids of the parameter's values. The full value
 * models come from the value repository.
 */
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.OptionalItems.Parameters;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Model = Ion.Sdk.Ddr.Models.OptionalParameterModels.OptionalParameterInfo;

namespace InterLayer.DdrLoaderAsync.Repositories.OptionalParameter
{
    public class OptionalParameterInfoAsync : IBaseAsyncInterLayerRepository<Model>
    {
        public Task LoadList(List<Model> items)
        {
            // items receives the models from inside the task, so it is complete only after the
            // returned task has been awaited.
            var task = new Task(() =>
            {
                foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
                {
                    items.Add(ConvertToModel(parameter));
                }
            });
            task.Start();
            return task;
        }

        public Task<Model> GetModel(int id)
        {
            foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
            {
                if (parameter.Id == id)
                {
                    return Task.FromResult(ConvertToModel(parameter));
                }
            }
            return Task.FromResult((Model)null);
        }

        public Task<Model> GetModelByName(string name)
        {
            foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
            {
                // The first match wins. If two parameters share a name, only the earlier one in
                // the collection is returned.
                if (parameter.Name == name)
                {
                    return Task.FromResult(ConvertToModel(parameter));
                }
            }
            return Task.FromResult((Model)null);
        }

        public Task<List<Model>> GetModelsFromIds(List<int> ids)
        {
            List<Model> models = new List<Model>();
            foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
            {
                if (ids.Contains(parameter.Id))
                {
                    models.Add(ConvertToModel(parameter));
                }
                // The early return fires once the number of added models equals ids.Count. Take
                // ids [1, 2] and parameters with Ids 2, 5, 1. The scan adds 2, skips 5, adds 1 and
                // stops, so the models come back in collection order: 2, then 1.
                if (models.Count == ids.Count)
                {
                    return Task.FromResult(models);
                }
            }
            return Task.FromResult(models);
        }

        public Task<List<Model>> GetModelsFromNames(List<string> names)
        {
            List<Model> models = new List<Model>();
            foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
            {
                if (names.Contains(parameter.Name))
                {
                    models.Add(ConvertToModel(parameter));
                }
                if (models.Count == names.Count)
                {
                    return Task.FromResult(models);
                }
            }
            return Task.FromResult(models);
        }

        public Task<List<Model>> GetAllModels()
        {
            List<Model> models = new List<Model>();
            foreach (ExtendedParameter parameter in IntLayer.ExtendedParameters)
            {
                models.Add(ConvertToModel(parameter));
            }
            return Task.FromResult(models);
        }

        private Model ConvertToModel(ExtendedParameter parameter)
        {
            // UnitId and UnitPrefixId are read through UnitAndPrefix, using its default prefix,
            // and ValueDataType.Id is read directly, so each of those objects must be set. The
            // four top-level Visible and Editable flags come from the instrument settings and are
            // copied again into InstrumentProperties. PcProperties holds the separate PC flags.
            Model model = new Model
            {
                Id = parameter.Id,
                Name = parameter.Name,
                ValueDataTypeId = parameter.ValueDataType.Id,
                UnitId = parameter.UnitAndPrefix.Unit.Id,
                UnitPrefixId = parameter.UnitAndPrefix.DefaultPrefix.Id,
                AllowCustumValues = parameter.AllowCustomValues,
                AllowCustomDropDownValues = parameter.AllowCustomDropDownValues,
                IsObsolete = parameter.IsObsolete,
                IsGlobal = parameter.IsGlobal,
                VisibleInSettings = parameter.InstrumentVisibleInSettings,
                EditableInSettings = parameter.InstrumentEditableInSettings,
                VisibleInMeasurements = parameter.InstrumentVisibleLocal,
                EditableInMeasurements = parameter.InstrumentEditableLocal,
                IsLocked = parameter.IsLockedForChange,
                KeyStringName = parameter.KeyStringName,
                Caption = parameter.Caption,
                PcProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.PcProperties()
                {
                    EditableInSettings = parameter.PcEditableInSettings,
                    EditableLocal = parameter.PcEditableLocal,
                    VisibleInSettings = parameter.PcVisibleInSettings,
                    VisibleLocal = parameter.PcVisibleLocal
                },
                InstrumentProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.InstrumentProperties()
                {
                    EditableInSettings = parameter.InstrumentEditableInSettings,
                    EditableLocal = parameter.InstrumentEditableLocal,
                    VisibleInSettings = parameter.InstrumentVisibleInSettings,
                    VisibleLocal = parameter.InstrumentVisibleLocal
                }
            };

            //InRegions
            model.RegionInfoList.AddRange(parameter.InRegions.ConvertToSimpleRegions());

            //Value Ids
            foreach (var value in parameter.Values)
            {
                // Only ids are stored. The value models with these ids come from the value
                // repository, which walks the same Values collection.
                model.ValueInfoIds.Add(value.Id);
            }

            return model;
        }
    }
}
