using System.Collections.Generic;

namespace PvPostProcModule.Models.StcModels
{
    public class ChartStcData
    {
        public List<(double u, double i, double p)> StcDataList { get; set; } = new();
        public List<(double u, double i, double p)> InterpolatedMeasDataList { get; set; } = new();
        public List<(double u, double i, double p)> InterpolatedStcDataList { get; set; } = new();
        public List<(double u, double i, double p)> InterpolatedNomDataList { get; set; } = new();

        /// <summary>
        /// Stored values only; nothing here recomputes them when a list is replaced or changed.
        /// </summary>
        public double UmaxOfAllDataLists { get; set; }
        public double ImaxOfAllDataLists { get; set; }
        public double PmaxOfAllDataLists { get; set; }

        /// <summary>
        /// Like the maxima, set by callers; the class does not derive them from the interpolated
        /// lists.
        /// </summary>
        public double UmppStcCalculated { get; set; }
        public double ImppStcCalculated { get; set; }
        public double UmppNomCalculated { get; set; }
        public double ImppNomCalculated { get; set; }

        /// <summary>
        /// Each factor pairs with the unit string after it; while unset, the factor is 0 and the
        /// unit is null.
        /// </summary>
        public double VoltagePrefixFactor { get; set; }
        public string VoltagePrefixUnit { get; set; }

        public double CurrentPrefixFactor { get; set; }
        public string CurrentPrefixUnit { get; set; }

        public double PowerPrefixFactor { get; set; }
        public string PowerPrefixUnit { get; set; }
    }
}
