namespace InterLayer.BaseClasses.Regions
{
    public static class SimpleRegionRepository
    {
        /// <summary>
        /// The master region of the definitions that the region names.
        /// </summary>
        public static DataBaseRegion GetRegion(SimpleRegion region)
        {
            return IntLayer.DbRegions.GetById(region.Id);
        }
    }
}
