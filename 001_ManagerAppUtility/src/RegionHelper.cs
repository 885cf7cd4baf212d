using System.Linq;
using InterLayer.BaseClasses.Regions;

namespace Manager.AppUtility
{
    public static class RegionHelper
    {
        /// <summary>
        /// The region's number as region scopes and masks list it: master region id plus the id of its child region
        /// (e.g. 4000 with child 3 gives 4003); the master id alone when the child is not in the definitions.
        /// </summary>
        public static int GetRegionValue(this SimpleRegion region)
        {
            DataBaseRegion child = region.GetFirstChildDbRegion();
            return child == null ? region.Id : region.Id + child.Id;
        }

        /// <summary>
        /// The caption of the region's child region (the first its mask holds); null when the definitions have none.
        /// </summary>
        public static string GetFirstChildCaption(SimpleRegion region)
        {
            return region?.GetFirstChildDbRegion()?.Caption;
        }

        /// <summary>
        /// Whether one of the regions belongs to the master region.
        /// </summary>
        public static bool ContainsMasterRegion(this SimpleRegions regions, int masterRegionId)
        {
            return regions != null && regions.Any(x => x.Id == masterRegionId);
        }

        /// <summary>
        /// Whether two regions match: the same master region, and the same child region mask or masks that share a
        /// child region (an instrument's region may hold several child regions, e.g. mask 3 holds masks 1 and 2). A
        /// missing region matches only a missing region.
        /// </summary>
        public static bool Equal(SimpleRegion first, SimpleRegion second)
        {
            if (first == null || second == null)
            {
                return first == second;
            }

            return first.Id == second.Id
                && (first.ChildMaskValue == second.ChildMaskValue || (first.ChildMaskValue & second.ChildMaskValue) != 0);
        }
    }
}
