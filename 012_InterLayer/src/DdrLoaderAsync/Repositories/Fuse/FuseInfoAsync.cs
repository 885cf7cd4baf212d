/*
 * Flattens the fuse types in the shared IntLayer store into FuseInfo models. Each model carries
 * its fuse type's Id as FuseTypeId and its type's regions. LoadList fills a caller-supplied list
 * on a started task. GetAllChildModels works on the calling thread and returns an already
 * completed task. Both paths build models through ConvertToModel, so the result is the same either
 * way.
 */
using InterLayer.DdrLoaderAsync.Extensions;
using InterLayer.DdrLoaderAsync.Interfaces;
using InterLayer.Fuses;
using IntLayer = InterLayer.InterLayer;
using Ion.Sdk.Ddr.Models.FuseModels;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;

namespace InterLayer.DdrLoaderAsync.Repositories.Fuse
{
    public class FuseInfoAsync : IBaseAsyncInterLayerChildRepository<FuseInfo>
    {
        public Task LoadList(List<FuseInfo> items)
        {
            // The task is created cold and started below, so the scan runs off the caller's thread
            // and items must not be read until the returned task completes.
            Task result = new Task(() =>
            {
                foreach (var fuseType in IntLayer.IntLayer.FuseTypes)
                {
                    if (fuseType.Fuses != null)
                    {
                        foreach (var fuse in fuseType.Fuses)
                        {
                            items.Add(ConvertToModel(fuseType, fuse));
                        }
                    }
                }
            });


            result.Start();
            return result;
        }

        public Task<List<FuseInfo>> GetAllChildModels(int parentId)
        {
            List<FuseInfo> children = new List<FuseInfo>();

            foreach (global::InterLayer.Fuses.FuseType fuseType in IntLayer.IntLayer.FuseTypes)
            {
                // Only the first fuse type with this Id and a non-null Fuses list is used, and a
                // type with that Id but no list is passed over. A parentId that matches nothing
                // yields an empty list.
                if (fuseType.Fuses != null && parentId == fuseType.Id)
                {
                    foreach (var fuse in fuseType.Fuses)
                    {
                        children.Add(ConvertToModel(fuseType, fuse));
                    }
                    return Task.FromResult(children);
                }
            }

            return Task.FromResult(children);
        }

        private FuseInfo ConvertToModel(global::InterLayer.Fuses.FuseType fuseType, global::InterLayer.Fuses.Fuse fuse)
        {
            FuseInfo infoModel = new FuseInfo();
            infoModel.Id = fuse.Id;
            infoModel.Name = fuse.Name;
            // Invariant culture keeps the decimal point fixed, so 2.5 becomes "2.5" even where the
            // current culture writes "2,5".
            infoModel.RatedCurrent = fuse.RatedCurrent.ToString(CultureInfo.InvariantCulture);
            infoModel.DisconnectionTime = fuse.DisconnectionTime.ToString(CultureInfo.InvariantCulture);
            infoModel.FuseTypeId = fuseType.Id;
            infoModel.Value = fuse.Value.ToString(CultureInfo.InvariantCulture);
            infoModel.IsObsolete = fuse.IsObsolete;

            infoModel.RegionInfoList.AddRange(fuseType.InRegions.ConvertToSimpleRegions());
            return infoModel;
        }
    }
}
