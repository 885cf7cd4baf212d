/*
 * Presents the stream-capable entries of IntLayer.ParameterDataTypes as GraphValueTypeInfo models.
 * Every lookup reads that collection directly and applies the same IsStreamDataType test, so an
 * entry without the flag is invisible here even when its id or name is asked for. ConvertToModel
 * copies only Id and Name. LoadList fills a caller-owned list on a started task, while the other
 * methods run synchronously and wrap their result in a completed task.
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
    //    methods for GraphValueTypeInfo.
    public class GraphValueTypeInfoAsync : IBaseAsyncInterLayerRepository<GraphValueTypeInfo>
    {
        /// <summary>
        /// Adds to items rather than replacing it. Await the returned task before reading the list,
        /// because the filtering loop can still be running after Start.
        /// </summary>
        public Task LoadList(List<GraphValueTypeInfo> items)
        {
            Task tsk = new Task(() =>
            {
                foreach (GlobalParameterDataType outputDataType in IntLayer.ParameterDataTypes)
                {
                    if (outputDataType.BoolProperties.IsStreamDataType)
                        items.Add(ConvertToModel(outputDataType));
                }

            });

            tsk.Start();
            return tsk;
        }

        public Task<GraphValueTypeInfo> GetModel(int id)
        {
            foreach (GlobalParameterDataType outputDataType in IntLayer.ParameterDataTypes)
            {
                // Both the id and the stream flag must hold. An entry with the id but without the
                // flag falls through to the null result below.
                if (outputDataType.Id == id && outputDataType.BoolProperties.IsStreamDataType)
                    return Task.FromResult(ConvertToModel(outputDataType));
            }

            return Task.FromResult((GraphValueTypeInfo)null);
        }

        public Task<GraphValueTypeInfo> GetModelByName(string name)
        {
            foreach (GlobalParameterDataType outputDataType in IntLayer.ParameterDataTypes)
            {
                // Names are matched with ordinal, case-sensitive string equality, so a name that
                // differs only in case is not found.
                if (outputDataType.Name == name && outputDataType.BoolProperties.IsStreamDataType)
                    return Task.FromResult(ConvertToModel(outputDataType));
            }

            return Task.FromResult((GraphValueTypeInfo)null);
        }

        public Task<List<GraphValueTypeInfo>> GetModelsFromIds(List<int> ids)
        {
            List<GraphValueTypeInfo> outputDataTypes = new List<GraphValueTypeInfo>();
            foreach (GlobalParameterDataType outputType in IntLayer.ParameterDataTypes)
            {
                if (ids.Contains(outputType.Id) && outputType.BoolProperties.IsStreamDataType)
                    outputDataTypes.Add(ConvertToModel(outputType));
                // The count is of models added, not of distinct ids matched. With ids [4, 9] where
                // 9 belongs to a non-stream type, the count stays at 1 and the whole collection is
                // read. An empty ids list stops after the first entry with an empty result.
                if (outputDataTypes.Count == ids.Count)
                    break;
            }

            return Task.FromResult(outputDataTypes);
        }

        public Task<List<GraphValueTypeInfo>> GetModelsFromNames(List<string> names)
        {
            List<GraphValueTypeInfo> outputDataTypes = new List<GraphValueTypeInfo>();
            foreach (GlobalParameterDataType outputType in IntLayer.ParameterDataTypes)
            {
                if (names.Contains(outputType.Name) && outputType.BoolProperties.IsStreamDataType)
                    outputDataTypes.Add(ConvertToModel(outputType));
                if (outputDataTypes.Count == names.Count)
                    break;

            }

            return Task.FromResult(outputDataTypes);
        }

        public Task<List<GraphValueTypeInfo>> GetAllModels()
        {
            List<GraphValueTypeInfo> outputDataTypes = new List<GraphValueTypeInfo>();
            foreach (GlobalParameterDataType outputType in IntLayer.ParameterDataTypes)
            {
                // Unlike LoadList, this builds a fresh list on each call, so repeated calls never
                // accumulate entries.
                if (outputType.BoolProperties.IsStreamDataType)
                    outputDataTypes.Add(ConvertToModel(outputType));
            }

            return Task.FromResult(outputDataTypes);
        }

        private GraphValueTypeInfo ConvertToModel(GlobalParameterDataType graphValueType)
        {
            GraphValueTypeInfo graphValue = new GraphValueTypeInfo
            {
                Id = graphValueType.Id,
                Name = graphValueType.Name
            };
         
            return graphValue;
        }
    }
}
