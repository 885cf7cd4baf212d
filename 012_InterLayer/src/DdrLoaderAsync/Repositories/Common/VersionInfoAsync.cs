/*
 * Exposes a single static VersionInfo entry named "Version", through the async repository
 * contract. The entry holds IntLayer.DatabaseVersion as read once when the type initializes. Every
 * method runs synchronously and returns an already completed task.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.DdrLoaderAsync.Interfaces;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class VersionInfoAsync : IBaseAsyncInterLayerRepository<VersionInfo>
    {
        /// <summary>
        /// Id is not set in this initializer, so the id lookups match only whatever id value
        /// VersionInfo holds by default.
        /// </summary>
        private static readonly List<VersionInfo> versionInfos = new List<VersionInfo>(1)
        { new VersionInfo { Name = "Version", Version = InterLayer.IntLayer.DatabaseVersion } };

        public Task LoadList(List<VersionInfo> items)
        {
            items.AddRange(versionInfos);
            return Task.CompletedTask;
        }

        public Task<VersionInfo> GetModel(int id)
        {
            return Task.FromResult(versionInfos.FirstOrDefault(x => x.Id == id));
        }

        public Task<VersionInfo> GetModelByName(string name)
        {
            return Task.FromResult(versionInfos.FirstOrDefault(x => x.Name == name));
        }

        public Task<List<VersionInfo>> GetModelsFromIds(List<int> ids)
        {
            var retList = new List<VersionInfo>();

            foreach (var versionInfo in versionInfos)
            {
                if (ids.Contains(versionInfo.Id))
                {
                    retList.Add(versionInfo);
                }
                // An empty ids list returns empty after checking the single entry; otherwise the
                // loop ends with at most that one entry.
                if (retList.Count == ids.Count)
                {
                    return Task.FromResult(retList);
                }
            }

            return Task.FromResult(retList);
        }

        public Task<List<VersionInfo>> GetModelsFromNames(List<string> names)
        {
            return Task.FromResult(versionInfos.Where(v => names.Contains(v.Name)).ToList());
        }

        public Task<List<VersionInfo>> GetAllModels()
        {
            // Returns the static list itself, not a copy, so a caller that adds or removes items
            // changes what every later call sees.
            return Task.FromResult(versionInfos);
        }
    }
}
