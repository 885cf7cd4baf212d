/*
 * Holds the inputs for a power calculation: descriptive strings, doubles, a TCellCorrection int
 * and a PpDataList of (u, i, p) triples.
 */
using System.Collections.Generic;

namespace PvPostProcModule.Models.PowerModels
{
    public class InputPowerData
    {
        public string InstrumentModel { get; set; }
        public string TestObject { get; set; }
        public string Date { get; set; }
        public string Time { get; set; }
        public string ShortModuleName { get; set; }

        public double Uwp { get; set; }
        public double Iwp { get; set; }
        public double Pwp { get; set; }
        public double N1 { get; set; }
        public double N2 { get; set; }
        public double Umpp { get; set; }
        public double Pmpp { get; set; }
        /// <summary>
        /// A double, unlike the int counts used in the other models.
        /// </summary>
        public double Nmppt { get; set; }
        public double Irradiance { get; set; }
        public double ModuleTemp { get; set; }
        public int TCellCorrection {  get; set; }
        /// <summary>
        /// Initialized empty, so callers can add points without creating the list; assigning null
        /// through the setter removes that guarantee.
        /// </summary>
        public List<(double u, double i, double p)> PpDataList { get; set; } = new();
    }
}
