/*
 * Serves unit prefixes from IntLayer.UnitPrefixes through the async repository contract,
 * converting each source prefix into a fresh UnitPrefixInfo via ConvertToModel. Only LoadList does
 * its work on another thread. Every lookup scans the source synchronously and returns an already
 * completed task, giving null or an empty list when nothing matches. Result order follows the
 * source sequence, not the order of the requested ids or names.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.DdrLoaderAsync.Interfaces;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class UnitPrefixInfoAsync : IBaseAsyncInterLayerRepository<UnitPrefixInfo>
    {
        public Task LoadList(List<UnitPrefixInfo> items)
        {
            // The task is created cold and started below on the default scheduler, so items is
            // filled off the calling thread; callers must not read or touch the list until the
            // returned task completes.
            var task = new Task(() =>
            {
                foreach (var item in IntLayer.UnitPrefixes)
                {
                    items.Add(ConvertToModel(item));
                }
            });

            task.Start();

            return task;
        }

        public Task<UnitPrefixInfo> GetModel(int id)
        {
            foreach (var unitPrefix in IntLayer.UnitPrefixes)
            {
                if (unitPrefix.Id == id)
                {
                    return Task.FromResult(ConvertToModel(unitPrefix));
                }
            }

            return Task.FromResult<UnitPrefixInfo>(null);
        }

        public Task<UnitPrefixInfo> GetModelByName(string name)
        {
            foreach (var unitPrefix in IntLayer.UnitPrefixes)
            {
                // String == compares ordinally, so the name match is case-sensitive.
                if (unitPrefix.Name == name)
                {
                    return Task.FromResult(ConvertToModel(unitPrefix));
                }
            }

            return Task.FromResult<UnitPrefixInfo>(null);
        }

        public Task<List<UnitPrefixInfo>> GetModelsFromIds(List<int> ids)
        {
            var retList = new List<UnitPrefixInfo>();

            foreach (var unitPrefix in IntLayer.UnitPrefixes)
            {
                if (ids.Contains(unitPrefix.Id))
                {
                    retList.Add(ConvertToModel(unitPrefix));
                }
                // Stops once as many prefixes have matched as ids were requested. Example: ids [5,
                // 2] over prefixes 1, 2, 3, 5 returns [2, 5] after the fourth item. An empty ids
                // list returns empty after the first item. With duplicate ids such as [3, 3], the
                // count can stay below 2, so the scan runs to the end.
                if (retList.Count == ids.Count)
                {
                    return Task.FromResult(retList);
                }
            }

            return Task.FromResult(retList);
        }

        public Task<List<UnitPrefixInfo>> GetModelsFromNames(List<string> names)
        {
            var retList = new List<UnitPrefixInfo>();

            foreach (var unitPrefix in IntLayer.UnitPrefixes)
            {
                if (names.Contains(unitPrefix.Name))
                {
                    retList.Add(ConvertToModel(unitPrefix));
                }
                if (retList.Count == names.Count)
                {
                    return Task.FromResult(retList);
                }
            }

            return Task.FromResult(retList);
        }

        public Task<List<UnitPrefixInfo>> GetAllModels()
        {
            var retList = new List<UnitPrefixInfo>();

            foreach (var unitPrefix in IntLayer.UnitPrefixes)
            {
                retList.Add(ConvertToModel(unitPrefix));
            }

            return Task.FromResult(retList);
        }

        private UnitPrefixInfo ConvertToModel(global::InterLayer.Common.UnitsAndPrefixes.UnitPrefix unitPrefix)
        {
            var ret = new UnitPrefixInfo();

            ret.Id = unitPrefix.Id;
            ret.Name = unitPrefix.Name;
            // An empty CodedValue is stored as null, so consumers need only a null check.
            ret.CodedValue = string.IsNullOrEmpty(unitPrefix.CodedValue) ? null : unitPrefix.CodedValue;
            ret.Factor = unitPrefix.Factor;

            return ret;
        }
    }
}
