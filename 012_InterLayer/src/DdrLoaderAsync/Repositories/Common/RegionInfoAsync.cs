/*
 * Exposes the region tree held in IntLayer.DbRegions as RegionInfo models through the async
 * repository interface. Lookups run synchronously and hand back completed tasks, while LoadList
 * fills a caller-owned list on a started background task. Each DataBaseRegion is copied field by
 * field into a new RegionInfo, and a child region points at its parent's Id. The methods cover
 * different sets of regions: LoadList, GetModel and GetModelsFromNames include top-level regions
 * and their direct children, while GetModelsFromIds and GetAllModels read only the top level.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.BaseClasses.Regions;
using InterLayer.DdrLoaderAsync.Interfaces;
using System;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class RegionInfoAsync : IBaseAsyncInterLayerRepository<RegionInfo>
    {
        public Task LoadList(List<RegionInfo> items)
        {
            // The task is created cold and started explicitly, so the list is filled off the
            // calling thread and the caller must await the returned task before reading items.
            // Each top-level region is added just before its direct children, and deeper
            // descendants are not visited.
            var task = new Task(() =>
                {
                    foreach (DataBaseRegion dataBaseRegion in IntLayer.DbRegions)
                    {
                        items.Add(CreateRegionInfoModel(dataBaseRegion));
                        foreach (DataBaseRegion child in dataBaseRegion.ChildRegions)
                        {
                            items.Add(CreateRegionInfoModel(child));
                        }
                    }
                }
            );
            task.Start();

            return task;
        }

        public Task<RegionInfo> GetModel(int id)
        {
            // Top-level regions and their direct child regions are searched, as LoadList includes
            // both.
            foreach (DataBaseRegion dataBaseRegion in IntLayer.DbRegions.Union(IntLayer.DbRegions.SelectMany(r => r.ChildRegions)))
            {
                if (dataBaseRegion.Id == id)
                {
                    return Task.FromResult(ConvertToModel(dataBaseRegion));
                }
            }

            // No region with this id gives a completed task whose result is null rather than a
            // faulted task.
            return Task.FromResult<RegionInfo>(null);
        }

        public Task<RegionInfo> GetModelByName(string name)
        {
            var region = IntLayer.DbRegions.GetByName(name, false);
            if (region == null)
            {
                return Task.FromResult<RegionInfo>(null);
            }

            return Task.FromResult(ConvertToModel(region));

        }

        public Task<List<RegionInfo>> GetModelsFromIds(List<int> ids)
        {
            List<RegionInfo> items = new List<RegionInfo>();
            // Only top-level regions are scanned here. After each region the count check returns
            // once as many models as requested ids are held, so an empty ids list returns an empty
            // list after the first region. Duplicate ids keep the loop running to the end, because
            // each region is matched at most once.
            foreach (DataBaseRegion dataBaseRegion in IntLayer.DbRegions)
            {
                if (ids.Contains(dataBaseRegion.Id))
                {
                    items.Add(ConvertToModel(dataBaseRegion));
                }
                
                ///Earlry exist if we have all ids in items list.
                if (items.Count == ids.Count)
                {
                    return Task.FromResult(items);
                }
            }

            return Task.FromResult(items);
        }

        public Task<List<RegionInfo>> GetModelsFromNames(List<string> names)
        {
            // Union drops repeats according to the region type's equality, and names.Contains is
            // an exact string match. The result follows region order, not the order of names.
            return
                Task.FromResult(
                    IntLayer.DbRegions.Union(IntLayer.DbRegions.SelectMany(r => r.ChildRegions))
                        .Where(r => names.Contains(r.Name))
                        .Select(ConvertToModel).ToList()
                        );

        }

        public Task<List<RegionInfo>> GetAllModels()
        {
            List<RegionInfo> items = new List<RegionInfo>();
            // Only top-level regions are returned, and child regions are not included.
            foreach (DataBaseRegion dataBaseRegion in IntLayer.DbRegions)
            {
                items.Add(ConvertToModel(dataBaseRegion));
            }

            return Task.FromResult(items);
        }

        /// <summary>
        /// Master regions get a null MasterRegionInfoId, and any other region takes its Parrent's
        /// Id, so a child of region 3 gets 3. In an unchecked context the (uint) cast on MaskValue
        /// wraps instead of throwing.
        /// </summary>
        private RegionInfo ConvertToModel(DataBaseRegion region)
        {
            RegionInfo retVal = new RegionInfo
            {
                Id = region.Id,
                Name = region.Name,
                MaskValue = (uint)region.MaskValue,
                MasterRegionInfoId = region.IsMasterRegion ? (int?)null : region.Parrent.Id,
                IsObsolete = region.IsObsolete
            };

            return retVal;
        }

        /// <summary>
        /// Uses the same mapping as ConvertToModel but is static, and LoadList is its only caller
        /// here.
        /// </summary>
        private static RegionInfo CreateRegionInfoModel(DataBaseRegion intLayerDbRegion)
        {
            
            var retVal = new RegionInfo
            {
                Id = intLayerDbRegion.Id,
                Name = intLayerDbRegion.Name,
                MaskValue = (uint)intLayerDbRegion.MaskValue,
                MasterRegionInfoId = intLayerDbRegion.IsMasterRegion ? (int?)null : intLayerDbRegion.Parrent.Id,
                IsObsolete = intLayerDbRegion.IsObsolete
            };
            return retVal;
        }
    }
}
