/*
 * Presents the entries of IntLayer.ParameterDataTypes flagged IsGeneralDataType as
 * ParameterValueTypeInfo models. It draws on the same collection as GraphValueTypeInfoAsync but
 * tests a different flag, so an entry carrying both flags is served by both with the same Id and
 * Name. Each public method filters by the flag and by id or name, then ConvertToModel builds a
 * model with just those two fields. Only LoadList defers its work to a started task; the rest
 * complete synchronously.
 */
using InterLayer.Common;
using InterLayer.DdrLoaderAsync.Interfaces;
using Ion.Sdk.Ddr.Models.CommonModels;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    // Summary:
    //    This class contains implementation of IBaseAsyncInterLayerRepository interface
    //    methods for ParameterValueTypeInfo.
    public class ParameterValueTypeInfoAsync : IBaseAsyncInterLayerRepository<ParameterValueTypeInfo>
    {
        /// <summary>
        /// The caller owns items and should not read or change it until the task completes, because
        /// Add runs on the task's thread.
        /// </summary>
        public Task LoadList(List<ParameterValueTypeInfo> items)
        {
            Task tsk = new Task(() =>
            {
                foreach (GlobalParameterDataType parameterValueType in IntLayer.ParameterDataTypes)
                {
                    if (parameterValueType.BoolProperties.IsGeneralDataType)
                        items.Add(ConvertToModel(parameterValueType));
                }
                
            });

            tsk.Start();
            return tsk;
        }

        public Task<ParameterValueTypeInfo> GetModel(int id)
        {
            foreach (GlobalParameterDataType parameterValueType in IntLayer.ParameterDataTypes)
            {
                // Returns the first match in collection order. If two general entries share an id,
                // only the earlier one is ever returned.
                if (parameterValueType.Id == id && parameterValueType.BoolProperties.IsGeneralDataType)
                    return Task.FromResult(ConvertToModel(parameterValueType));
            }

            return Task.FromResult((ParameterValueTypeInfo)null);
        }

        public Task<ParameterValueTypeInfo> GetModelByName(string name)
        {
            foreach (GlobalParameterDataType parameterValueType in IntLayer.ParameterDataTypes)
            {
                if (parameterValueType.Name == name && parameterValueType.BoolProperties.IsGeneralDataType)
                    return Task.FromResult(ConvertToModel(parameterValueType));
            }

            return Task.FromResult((ParameterValueTypeInfo)null);
        }

        public Task<List<ParameterValueTypeInfo>> GetModelsFromIds(List<int> ids)
        {
            List<ParameterValueTypeInfo> parameterValueTypes = new List<ParameterValueTypeInfo>();
            foreach (GlobalParameterDataType parameterType in IntLayer.ParameterDataTypes)
            {
                // The id test runs before the flag test, but both must pass for an entry to count
                // toward the early exit below.
                if (ids.Contains(parameterType.Id) && parameterType.BoolProperties.IsGeneralDataType)
                    parameterValueTypes.Add(ConvertToModel(parameterType));
                // An empty ids list breaks after the first entry with an empty list. With ids [3,
                // 8] where only 3 belongs to a general type, the full collection is read and one
                // model is returned.
                if (parameterValueTypes.Count == ids.Count)
                    break;
            }

            return Task.FromResult(parameterValueTypes);
        }

        public Task<List<ParameterValueTypeInfo>> GetModelsFromNames(List<string> names)
        {
            List<ParameterValueTypeInfo> parameterValueTypes = new List<ParameterValueTypeInfo>();
            foreach (GlobalParameterDataType parameterType in IntLayer.ParameterDataTypes)
            {
                if (names.Contains(parameterType.Name) && parameterType.BoolProperties.IsGeneralDataType)
                    parameterValueTypes.Add(ConvertToModel(parameterType));
                if (parameterValueTypes.Count == names.Count)
                    break;

            }

            return Task.FromResult(parameterValueTypes);
        }

        public Task<List<ParameterValueTypeInfo>> GetAllModels()
        {
            List<ParameterValueTypeInfo> parameterValueTypes = new List<ParameterValueTypeInfo>();
            foreach (GlobalParameterDataType parameterType in IntLayer.ParameterDataTypes)
            {
                // Models appear in collection order, and entries without the general flag, such as
                // stream-only types, are skipped.
                if (parameterType.BoolProperties.IsGeneralDataType)
                    parameterValueTypes.Add(ConvertToModel(parameterType));
            }

            return Task.FromResult(parameterValueTypes);
        }

        private ParameterValueTypeInfo ConvertToModel(GlobalParameterDataType parameterValueType)
        {
            ParameterValueTypeInfo parameterValue = new ParameterValueTypeInfo
            {
                Id = parameterValueType.Id,
                Name = parameterValueType.Name
            };
         
            return parameterValue;
        }
    }
}
