/*
 * Maps each SimpleRegion into a new SimpleRegionInfo, carrying over the Id and the child mask, and
 * returns them in input order.
 */
using System.Collections.Generic;
using InterLayer.BaseClasses.Regions;
using Ion.Sdk.Ddr.Models.CommonModels;

namespace InterLayer.DdrLoaderAsync.Extensions
{
    internal static class SimpleRegionExtensions
    {
        public static List<SimpleRegionInfo> ConvertToSimpleRegions(this IEnumerable<SimpleRegion> regions)
        {
            var ret = new List<SimpleRegionInfo>();

            foreach (var region in regions)
            {
                // ChildMaskValue is cast to uint here; an empty input yields an empty list.
                var newInfo = new SimpleRegionInfo
                {
                    Id = region.Id,
                    ChildMask = (uint)region.ChildMaskValue
                };

                ret.Add(newInfo);
            }

            return ret;
        }
    }
}
