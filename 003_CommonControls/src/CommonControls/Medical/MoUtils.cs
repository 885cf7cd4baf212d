using InterLayer.BaseClasses.Regions;

namespace CommonControls.Medical
{
    public static class MoUtils
    {
        /// <summary>
        /// Whether the region is the medical region (9000) of the definitions.
        /// </summary>
        public static bool IsMedicalRegion(SimpleRegion region)
        {
            return region?.Id == 9000;
        }
    }
}
