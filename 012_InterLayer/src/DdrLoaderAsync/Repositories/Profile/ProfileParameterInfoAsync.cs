/*
 * Turns the profile parameters in IntLayer.ProfileParameters into ProfileParameterInfo models.
 * Every public method walks that shared collection in its order and passes each hit through
 * ConvertToModel, so a change to the mapping reaches all lookups. Only LoadList does its work on a
 * started task. The other methods finish on the calling thread and return tasks that are already
 * complete. Values are kept here only as ids; ProfileParameterValueInfoAsync builds their full
 * models.
 */
namespace InterLayer.DdrLoaderAsync.Repositories.Profile
{
    using global::InterLayer.Common.CommonSimpleNodes;
    using DBParameters.DataSets.ProfileParameters;
    using DdrLoaderAsync.Extensions;
    using Ion.Sdk.Ddr.Models.ProfileModels;
    using Interfaces;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    public class ProfileParameterInfoAsync : IBaseAsyncInterLayerRepository<ProfileParameterInfo>
    {
        public Task LoadList(List<ProfileParameterInfo> items)
        {
            // The task is created cold and runs only after Start, which queues it on the current
            // task scheduler. It appends to the caller's list without clearing it, so anything
            // already in items stays in front. The caller must await the returned task before
            // reading items.
            var task = new Task(() =>
            {
                foreach (var param in IntLayer.ProfileParameters)
                {
                    items.Add(ConvertToModel(param));
                }
            });
            task.Start();
            return task;
        }

        /// <summary>
        /// Runs synchronously. The first parameter with a matching id wins, and no match gives a
        /// task holding null rather than an exception.
        /// </summary>
        public Task<ProfileParameterInfo> GetModel(int id)
        {
            foreach (var param in IntLayer.ProfileParameters)
            {
                if (param.Id == id)
                {
                    return Task.FromResult(ConvertToModel(param));
                }
            }

            return Task.FromResult<ProfileParameterInfo>(null);
        }

        public Task<ProfileParameterInfo> GetModelByName(string name)
        {
            foreach (var param in IntLayer.ProfileParameters)
            {
                // Uses plain string equality, so the match is ordinal and case-sensitive.
                if (param.Name == name)
                {
                    return Task.FromResult(ConvertToModel(param));
                }
            }

            return Task.FromResult<ProfileParameterInfo>(null);
        }

        public Task<List<ProfileParameterInfo>> GetModelsFromIds(List<int> ids)
        {
            var result = new List<ProfileParameterInfo>();

            foreach (var param in IntLayer.ProfileParameters)
            {
                if (ids.Contains(param.Id))
                {
                    result.Add(ConvertToModel(param));
                }

                // Stops the scan once as many models as ids have been added. For example, with ids
                // [3, 7] and a source whose first two parameters are 3 and 7, it returns after the
                // second parameter. The count is of added entries, not distinct ids, so duplicates
                // in ids prevent the early exit. Results follow source order, and ids with no
                // match are simply absent.
                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }

            return Task.FromResult(result);
        }

        public Task<List<ProfileParameterInfo>> GetModelsFromNames(List<string> names)
        {
            var result = new List<ProfileParameterInfo>();

            foreach (var param in IntLayer.ProfileParameters)
            {
                if (names.Contains(param.Name))
                {
                    result.Add(ConvertToModel(param));
                }

                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }

            return Task.FromResult(result);
        }

        public Task<List<ProfileParameterInfo>> GetAllModels()
        {
            var result = new List<ProfileParameterInfo>();

            foreach (var param in IntLayer.ProfileParameters)
            {
                result.Add(ConvertToModel(param));
            }

            return Task.FromResult(result);
        }

        /// <summary>
        /// ValueDataType, UnitAndPrefix.Unit and UnitAndPrefix.DefaultPrefix are dereferenced
        /// without checks, so each must be non-null. The instrument flags are written twice, once
        /// into the flat Visible/Editable fields and once into InstrumentProperties.
        /// </summary>
        private ProfileParameterInfo ConvertToModel(ProfileParameter parameter)
        {
            var model = new ProfileParameterInfo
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
                PcProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.PcProperties
                {
                    EditableInSettings = parameter.PcEditableInSettings,
                    EditableLocal = parameter.PcEditableLocal,
                    VisibleInSettings = parameter.PcVisibleInSettings,
                    VisibleLocal = parameter.PcVisibleLocal
                },
                InstrumentProperties = new Ion.Sdk.Ddr.Models.PropertiesModels.InstrumentProperties
                {
                    EditableInSettings = parameter.InstrumentEditableInSettings,
                    EditableLocal = parameter.InstrumentEditableLocal,
                    VisibleInSettings = parameter.InstrumentVisibleInSettings,
                    VisibleLocal = parameter.InstrumentVisibleLocal
                }
            };

            // Regions and value ids are added to lists on the new model rather than assigned to
            // it.
            model.RegionInfoList.AddRange(parameter.InRegions.ConvertToSimpleRegions());

            foreach (var value in parameter.Values)
            {
                model.ValueInfoIds.Add(value.Id);
            }

            return model;
        }
    }
}
