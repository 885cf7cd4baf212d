/*
 * Collects power chart series: one list of (u, i, p) triples and four lists of (x, y) pairs, all
 * starting empty. It also holds the overall U and P maxima, prefix factor/unit pairs for voltage
 * and power, and a slider maximum.
 */
using System.Collections.Generic;

namespace PvPostProcModule.Models.PowerModels
{
    public class ChartPowerData
    {
        public List<(double u, double i, double p)> InterpolatedPDataList { get; set; } = new();
        public List<(double x, double y)> PminList { get; set; } = new();
        public List<(double x, double y)> PplusList { get; set; } = new();
        public List<(double x, double y)> InterpolatedPminDataList { get; set; } = new();
        public List<(double x, double y)> InterpolatedPplusDataList { get; set; } = new();
        /// <summary>
        /// Plain doubles that callers set; nothing here recomputes them when the lists change.
        /// </summary>
        public double UmaxOfAllDataLists { get; set; }
        public double PmaxOfAllDataLists { get; set; }

        /// <summary>
        /// Each factor pairs with the unit string after it; while unset, the factor is 0 and the
        /// unit is null.
        /// </summary>
        public double VoltagePrefixFactor { get; set; }
        public string VoltagePrefixUnit { get; set; }

        public double PowerPrefixFactor { get; set; }
        public string PowerPrefixUnit { get; set; }

        public double SliderMaximum { get; set; }
    }
}
