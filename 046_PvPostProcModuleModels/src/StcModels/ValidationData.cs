/*
 * Holds validation results in five-member groups: values for all modules or strings, calculated
 * values, calculated values for one module, string or element, and deviations. It also holds Ff
 * and two Ff percentages. It only stores numbers, so nothing here derives one group from another;
 * callers fill each group.
 */
namespace PvPostProcModule.Models.StcModels
{
    public class ValidationData
    {
        public double UocForAllModules {  get; set; }
        public double IscForAllStrings { get; set; }
        public double UmppForAllModules { get; set; }
        public double ImppForAllStrings { get; set; }
        public double PmppForAll { get; set; }

        public double UocCalculated { get; set; }
        public double IscCalculated { get; set; }
        public double UmppCalculated { get; set; }
        public double ImppCalculated { get; set; }
        public double PmppCalculated { get; set; }

        /// <summary>
        /// Per-unit counterparts of the group above; no division by module or string count happens
        /// here.
        /// </summary>
        public double UocCalculated1Module { get; set; }
        public double IscCalculated1String { get; set; }
        public double UmppCalculated1Module { get; set; }
        public double ImppCalculated1String { get; set; }
        public double PmppCalculated1Element { get; set; }

        public double Ff { get; set; }
        public double FfPercentageManufacturerData { get; set; }
        public double FfPercentageCalculatedValues { get; set; }

        /// <summary>
        /// Deviations are stored as given; this class enforces no sign or range.
        /// </summary>
        public double UocDeviation { get; set; }
        public double IscDeviation { get; set; }
        public double UmppDeviation { get; set; }
        public double ImppDeviation { get; set; }
        public double PmppDeviation { get; set; }
    }
}
