/*
 * Serves the area groups in IntLayer.AreaGroups as AreaGroupInfo models through the async
 * repository interface. Each lookup walks that collection in its own order and converts every
 * match with ConvertToModel, which also copies the regions the group belongs to. LoadList fills a
 * list the caller supplies on a task it starts. The other methods do all their work synchronously
 * and return tasks that are already complete. A lookup that finds nothing yields a null model or
 * an empty list rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.Common;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.DdrLoaderAsync.Extensions;
using Task = System.Threading.Tasks.Task;
using InterLayer.AreaGroups;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class AreaGroupInfoAsync : IBaseAsyncInterLayerRepository<AreaGroupInfo>
    {
        public Task LoadList(List<AreaGroupInfo> items)
        {
            // The task is created cold and then started, so the list is filled on a scheduler
            // thread and the caller must await the returned task before reading items; models are
            // appended, so entries already in items are kept.
            Task listTask = new Task(() =>
                                        {
                                            foreach (AreaGroup areaGroup in IntLayer.AreaGroups)
                                            {
                                                items.Add(ConvertToModel(areaGroup));
                                            }
                                        });
            listTask.Start();
            return listTask;
        }

        public Task<AreaGroupInfo> GetModel(int id)
        {
            foreach (AreaGroup areaGroup in IntLayer.AreaGroups)
            {
                if (areaGroup.Id == id)
                {
                    // Returns on the first group whose id matches, so any later group with the
                    // same id is never reached.
                    return Task.FromResult(ConvertToModel(areaGroup));
                }
            }

            return Task.FromResult<AreaGroupInfo>(null);
        }

        public Task<AreaGroupInfo> GetModelByName(string name)
        {
            foreach (AreaGroup areaGroup in IntLayer.AreaGroups)
            {
                // Uses the string == operator, so the match is ordinal and case-sensitive, and a
                // null name matches only groups whose Name is null.
                if (areaGroup.Name == name)
                {
                    return Task.FromResult(ConvertToModel(areaGroup));
                }
            }

            return Task.FromResult<AreaGroupInfo>(null);
        }

        public Task<List<AreaGroupInfo>> GetModelsFromIds(List<int> ids)
        {
            List<AreaGroupInfo> result = new List<AreaGroupInfo>();
            foreach (AreaGroup areaGroup in IntLayer.AreaGroups)
            {
                // Results come out in the collection's order, not the order of ids, and an id with
                // no matching group is simply left out.
                if (ids.Contains(areaGroup.Id))
                {
                    result.Add(ConvertToModel(areaGroup));
                }
                // Scanning stops once as many models have been collected as there are requested
                // ids: for ids [3, 7] over groups 1, 3, 5, 7, 9 it returns right after visiting 7,
                // and an empty ids list returns an empty result on the first pass because 0 equals
                // 0.
                if (result.Count == ids.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<AreaGroupInfo>> GetModelsFromNames(List<string> names)
        {
            List<AreaGroupInfo> result = new List<AreaGroupInfo>();
            foreach (AreaGroup areaGroup in IntLayer.AreaGroups)
            {
                if (names.Contains(areaGroup.Name))
                {
                    result.Add(ConvertToModel(areaGroup));
                }
                // Same early exit as the id lookup, counted against names.Count, so repeated names
                // in the request keep the count from being reached and the whole collection is
                // scanned.
                if (result.Count == names.Count)
                {
                    return Task.FromResult(result);
                }
            }
            return Task.FromResult(result);
        }

        public Task<List<AreaGroupInfo>> GetAllModels()
        {
            List<AreaGroupInfo> result = new List<AreaGroupInfo>();
            foreach (AreaGroup areaGroup in IntLayer.AreaGroups)
            {
                result.Add(ConvertToModel(areaGroup));
            }
            return Task.FromResult(result);
        }

        private AreaGroupInfo ConvertToModel(AreaGroup group)
        {
            AreaGroupInfo result = new AreaGroupInfo
                        {
                                Id = group.Id,
                                Name = group.Name,
                                Caption = group.Caption,
                                KeyStringName = group.KeyStringName,
                                Description = group.Description,
                                IsObsolete = group.IsObsolete
                        };
            // The region list is filled after the object initializer, by converting InRegions with
            // the ConvertToSimpleRegions extension.
            result.RegionInfoList.AddRange(group.InRegions.ConvertToSimpleRegions());
            return result;
        }
    }
}
