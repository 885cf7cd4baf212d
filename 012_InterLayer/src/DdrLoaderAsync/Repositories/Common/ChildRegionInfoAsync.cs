/*
 * Serves the regions in IntLayer.DbRegions, together with their direct children, as RegionInfo
 * models. LoadList flattens the region tree one level deep into a list the caller supplies, on a
 * task it starts. GetAllChildModels runs synchronously and returns only the children of the
 * requested parent. The two mapping helpers copy the same fields, and both set MasterRegionInfoId
 * from the region's parent unless the region is a master region.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Ion.Sdk.Ddr.Models;
using Ion.Sdk.Ddr.Models.CommonModels;
using InterLayer.Common;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.BaseClasses.Regions;
using Task = System.Threading.Tasks.Task;

namespace InterLayer.DdrLoaderAsync.Repositories.Common
{
    public class ChildRegionInfoAsync : IBaseAsyncInterLayerChildRepository<RegionInfo>
    {
        public Task LoadList(List<RegionInfo> items)
        {
            // The task is started before it is returned, so items fills concurrently with the
            // caller, and reading it is only meaningful after the task completes.
            Task listTask = new Task(() =>
                                        {
                                            foreach (DataBaseRegion dataBaseRegion in IntLayer.DbRegions)
                                            {
                                                // Each top-level region is written immediately
                                                // before its own children, so a parent with children
                                                // B and C yields A, B, C in that order;
                                                // grandchildren are not visited.
                                                items.Add(CreateRegionInfoModel(dataBaseRegion));
                                                foreach (DataBaseRegion childRegion in dataBaseRegion.ChildRegions)
                                                {
                                                    items.Add(CreateRegionInfoModel(childRegion));
                                                }
                                            }
                                        });
            listTask.Start();
            return listTask;
        }

        public Task<List<RegionInfo>> GetAllChildModels(int parentId)
        {
            List<RegionInfo> result = new List<RegionInfo>();
            foreach (DataBaseRegion dataBaseRegion in IntLayer.DbRegions)
            {
                // There is no break, so every top-level region with this id contributes its
                // children, and an id that matches no top-level region gives an empty list.
                if (dataBaseRegion.Id == parentId)
                {
                    foreach (DataBaseRegion childRegion in dataBaseRegion.ChildRegions)
                    {
                        result.Add(ConvertToModel(childRegion));
                    }
                }
            }
            return Task.FromResult(result); 
        }

        private RegionInfo ConvertToModel(DataBaseRegion region)
        {
            RegionInfo result = new RegionInfo
                                    {
                                            Id = region.Id,
                                            Name = region.Name,
                                            MaskValue = (uint)region.MaskValue,
                                            MasterRegionInfoId = region.IsMasterRegion ? (int?)null : region.Parrent.Id,
                                            IsObsolete = region.IsObsolete
                                    };
            return result;

        }

        private static RegionInfo CreateRegionInfoModel(DataBaseRegion intLayerDbRegion)
        {
            var result = new RegionInfo
                                {
                                        Id = intLayerDbRegion.Id,
                                        Name = intLayerDbRegion.Name,
                                        MaskValue = (uint)intLayerDbRegion.MaskValue,
                                        MasterRegionInfoId = intLayerDbRegion.IsMasterRegion ? (int?)null :
                                                               intLayerDbRegion.Parrent.Id,
                                        IsObsolete = intLayerDbRegion.IsObsolete
                                };
            return result;
        }
    }
}
