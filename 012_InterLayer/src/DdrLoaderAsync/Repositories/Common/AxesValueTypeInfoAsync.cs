/*
 * Serves the parameter data types in IntLayer.ParameterDataTypes as AxesValueTypeInfo models, but
 * only those whose BoolProperties.IsAxesDataType flag is set. Every method applies that flag
 * together with its own id or name test, so a non-axis type is never returned even if its id or
 * name matches. LoadList fills a list the caller supplies on a task it starts. The remaining
 * methods scan synchronously and return completed tasks. A miss yields a null model or an empty
 * list.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.Common;
using InterLayer.DdrLoaderAsync.Interfaces;
using Task = System.Threading.Tasks.Task;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class AxesValueTypeInfoAsync : IBaseAsyncInterLayerRepository<AxesValueTypeInfo>
    {
        public Task LoadList(List<AxesValueTypeInfo> items)
        {
            // Started explicitly rather than returned cold, so the caller gets a running task and
            // must await it before touching items; matching models are appended to whatever the
            // list already holds.
            Task listTask = new Task(() =>
                                         {
                                             foreach (GlobalParameterDataType axesValueType  in IntLayer.ParameterDataTypes)
                                             {
                                                 if (axesValueType.BoolProperties.IsAxesDataType)
                                                 {
                                                     items.Add(ConvertToModel(axesValueType));
                                                 }
                                             }
                                         });
            listTask.Start();
            return listTask;
        }

        public Task<AxesValueTypeInfo> GetModel(int id)
        {
            foreach (GlobalParameterDataType axesValueType in IntLayer.ParameterDataTypes)
            {
                // Both tests must pass: a type with id 4 whose IsAxesDataType is false makes
                // GetModel(4) complete with null, even though the id exists.
                if (axesValueType.Id == id && axesValueType.BoolProperties.IsAxesDataType)
                {
                    return Task.FromResult(ConvertToModel(axesValueType));
                }
            }

            return Task.FromResult<AxesValueTypeInfo>(null);
        }

        public Task<AxesValueTypeInfo> GetModelByName(string name)
        {
            foreach (GlobalParameterDataType axesValueType in IntLayer.ParameterDataTypes)
            {
                if (axesValueType.Name == name && axesValueType.BoolProperties.IsAxesDataType)
                {
                    return Task.FromResult(ConvertToModel(axesValueType));
                }
            }

            return Task.FromResult<AxesValueTypeInfo>(null);
        }

        public Task<List<AxesValueTypeInfo>> GetModelsFromIds(List<int> ids)
        {
            List<AxesValueTypeInfo> result = new List<AxesValueTypeInfo>();
            foreach (GlobalParameterDataType axesValueType in IntLayer.ParameterDataTypes)
            {
                // Only axis types are counted toward the early exit below, so a requested id that
                // belongs to a non-axis type can never be matched and the loop runs to the end of
                // the collection.
                if (ids.Contains(axesValueType.Id) && axesValueType.BoolProperties.IsAxesDataType)
                {
                    result.Add(ConvertToModel(axesValueType));
                }
                // Stops as soon as the number of collected models equals ids.Count: for ids [2,
                // 5], axis types with those ids and a collection of eight entries, it returns
                // after reaching id 5. An empty ids list returns immediately with no results.
                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<AxesValueTypeInfo>> GetModelsFromNames(List<string> names)
        {
            List<AxesValueTypeInfo> result = new List<AxesValueTypeInfo>();
            foreach (GlobalParameterDataType axesValueType in IntLayer.ParameterDataTypes)
            {
                // Names are matched through List.Contains with the default string equality, which
                // is case-sensitive.
                if (names.Contains(axesValueType.Name) && axesValueType.BoolProperties.IsAxesDataType)
                {
                    result.Add(ConvertToModel(axesValueType));
                }
                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<AxesValueTypeInfo>> GetAllModels()
        {
            List<AxesValueTypeInfo> result = new List<AxesValueTypeInfo>();
            foreach (GlobalParameterDataType axesValueType in IntLayer.ParameterDataTypes)
            {
                if (axesValueType.BoolProperties.IsAxesDataType)
                {
                    result.Add(ConvertToModel(axesValueType));
                }
            }
            return Task.FromResult(result);
        }

        private AxesValueTypeInfo ConvertToModel(GlobalParameterDataType axsesValueType)
        {
            // Only Id and Name are carried over; nothing else from the parameter data type reaches
            // the model.
            AxesValueTypeInfo result = new AxesValueTypeInfo
                                           {
                                                   Id = axsesValueType.Id,
                                                   Name = axsesValueType.Name,
                                           };
            return result;
        }
    }
}
