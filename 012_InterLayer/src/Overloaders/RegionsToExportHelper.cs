using System.Linq;
using System.Text;
using InterLayer.BaseClasses.Regions;

namespace InterLayer.Overloaders
{
    public static class RegionsToExportHelper
    {
        /// <summary>
        /// The regions as appended to an item's line: ".RG[Id=1000|CM=3]" per region, by id.
        /// </summary>
        public static string ToTextStructure(this SimpleRegions regions)
        {
            StringBuilder sb = new StringBuilder();
            foreach (var region in regions.OrderBy(x => x.Id))
            {
                sb.AppendFormat(".RG[Id={0}|CM={1}]", region.Id, region.ChildMaskValue);
            }
            return sb.ToString();
        }
    }
}
