using System.Globalization;
using Ion.PvDb.Core.Models;

namespace CommonControls.Communication
{
    public partial class PvModuleFactory
    {
        /// <summary>
        /// A module's value as a project file holds it: the number (invariant culture), then its unit when it has one;
        /// ToPvModule reads back the part before the space.
        /// </summary>
        private static string FormatStructureString(PvModuleProp<double?> property)
        {
            string value = property.Value.Value.ToString(CultureInfo.InvariantCulture);
            return string.IsNullOrEmpty(property.Unit) ? value : value + " " + property.Unit;
        }
    }
}
