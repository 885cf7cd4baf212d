/*
 * Serves the fuse types in IntLayer.FuseTypes as FuseTypeInfo models through the async repository
 * interface. Each lookup scans the collection and converts matches with ConvertToModel. That
 * conversion stores the fuse value type as the integer of a Model.FuseValueTypeEnum member, chosen
 * by ConvertFuseValueType. LoadList fills a list the caller supplies on a task it starts, while
 * the other methods run synchronously and return completed tasks. A value type outside the two
 * that are mapped makes any conversion throw.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models;
using Ion.Sdk.Ddr.Models.Base;
using Ion.Sdk.Ddr.Models.FuseModels;
using InterLayer.Common;
using InterLayer.DdrLoaderAsync.Interfaces;
using FuseModels = Ion.Sdk.Ddr.Models.FuseModels;
using Task = System.Threading.Tasks.Task;
using InterLayer.Fuses;

namespace InterLayer.DdrLoaderAsync.Repositories.Fuse
{
    public class FuseTypeInfoAsync : IBaseAsyncInterLayerRepository<FuseModels.FuseTypeInfo>
    {
        public Task LoadList(List<FuseModels.FuseTypeInfo> items)
        {
            // Started before returning; if ConvertToModel throws partway through, the task faults
            // and the fuse types converted before that point stay in items.
            Task listTask = new Task(() =>
                                         {
                                             foreach (FuseType fuseType in IntLayer.FuseTypes)
                                             {
                                                 items.Add(ConvertToModel(fuseType));
                                             }
                                         });
            listTask.Start();
            return listTask;
        }

        public Task<FuseModels.FuseTypeInfo> GetModel(int id)
        {
            foreach (FuseType fuseType in IntLayer.FuseTypes)
            {
                if (fuseType.Id == id)
                {
                    // ConvertToModel runs before Task.FromResult, so an unmapped value type throws
                    // ArgumentException straight out of GetModel rather than producing a faulted
                    // task.
                    return Task.FromResult(ConvertToModel(fuseType));
                }
            }

            return Task.FromResult<FuseModels.FuseTypeInfo>(null);
        }

        public Task<FuseModels.FuseTypeInfo> GetModelByName(string name)
        {
            foreach (FuseType fuseType in IntLayer.FuseTypes)
            {
                if (fuseType.Name == name)
                {
                    return Task.FromResult(ConvertToModel(fuseType));
                }
            }

            return Task.FromResult<FuseModels.FuseTypeInfo>(null);
        }

        public Task<List<FuseModels.FuseTypeInfo>> GetModelsFromIds(List<int> ids)
        {
            List<FuseModels.FuseTypeInfo> result = new List<FuseModels.FuseTypeInfo>();
            foreach (FuseType fuseType in IntLayer.FuseTypes)
            {
                if (ids.Contains(fuseType.Id))
                {
                    result.Add(ConvertToModel(fuseType));
                }
                // Stops once as many models have been collected as there are ids: for ids [1, 4]
                // over fuse types 1, 2, 3, 4, 5 it returns after 4, and an empty ids list returns
                // at once. Results follow the collection's order.
                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<FuseModels.FuseTypeInfo>> GetModelsFromNames(List<string> names)
        {
            List<FuseModels.FuseTypeInfo> result = new List<FuseModels.FuseTypeInfo>();
            foreach (FuseType fuseType in IntLayer.FuseTypes)
            {
                if (names.Contains(fuseType.Name))
                {
                    result.Add(ConvertToModel(fuseType));
                }
                // Repeated names in the request count toward names.Count but never add extra
                // models, so they force a full scan.
                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<FuseModels.FuseTypeInfo>> GetAllModels()
        {
            List<FuseModels.FuseTypeInfo> result = new List<FuseModels.FuseTypeInfo>();
            // Every fuse type is converted, so one type with an unmapped value type makes the
            // whole call throw and returns no partial list.
            foreach (FuseType fuseType in IntLayer.FuseTypes)
            {
                result.Add(ConvertToModel(fuseType));
            }
            return Task.FromResult(result);
        }

        private FuseModels.FuseTypeInfo ConvertToModel(FuseType fuseType)
        {
            FuseModels.FuseTypeInfo result = new FuseModels.FuseTypeInfo
                        {
                                Id = fuseType.Id,
                                Name = fuseType.Name,
                                ValueTypeId = (int)ConvertFuseValueType(fuseType.FuseValueType),
                                Unit = fuseType.Unit,
                                IsObsolete = fuseType.IsObsolete,
                        };

            return result;
        }

        private static Model.FuseValueTypeEnum ConvertFuseValueType(FuseValueType type)
        {
            // Only ShortCircuitCurrent and LoopImpedance are mapped; any other FuseValueType
            // reaches the default branch, and adding a value type needs a new case here.
            switch (type)
            {
                case FuseValueType.ShortCircuitCurrent:
                    return Model.FuseValueTypeEnum.ShortCircuitCurrent;
                case FuseValueType.LoopImpedance:
                    return Model.FuseValueTypeEnum.LoopImpedance;
                default:
                    throw new ArgumentException("Unknow fuse value type!");
            }
        }
    }
}
