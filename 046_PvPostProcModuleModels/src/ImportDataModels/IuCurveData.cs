/*
 * Holds one curve record: descriptive strings, three five-value groups of doubles (the M, Meas and
 * unsuffixed names), settings, coefficients, two corruption flags and a list of (u, i, p) points.
 * Every numeric member defaults to zero except Noct, which is nullable. The class does no
 * calculation, so callers must keep the groups consistent.
 */
using System;
using System.Collections.Generic;

namespace PvPostProcModule.Models.ImportDataModels
{
    public class IuCurveData
    {
        public string Guid { get; set; }
        public string InstrumentModel { get; set; }
        public string Manufacturer { get; set; }
        public string TestObject { get; set; }
        public string Time { get; set; }
        public string Date { get; set; }
        public string ShortModuleName { get; set; }
        public string ModuleName { get; set; }
        /// <summary>
        /// Nullable, so a missing value stays null instead of reading as zero.
        /// </summary>
        public double? Noct { get; set; }

        public double UocM { get; set; }
        public double IscM { get; set; }
        public double UmppM { get; set; }
        public double ImppM { get; set; }
        public double PmppM { get; set; }

        public double Irradiance { get; set; }
        public double IrradianceMin { get; set; }
        public double ModuleTemp { get; set; }
        /// <summary>
        /// An int, so any fractional value has to be converted before it is stored here.
        /// </summary>
        public int TCellCorrection {  get; set; }
        public int NumberOfModules { get; set; }
        public int NumberOfStrings { get; set; }

        public double AlfaAbs { get; set; }
        public double BetaAbs { get; set; }
        public double GamaRel { get; set; }
        public double RsNom { get; set; }

        public double UocMeas { get; set; }
        public double IscMeas { get; set; }
        public double UmppMeas { get; set; }
        public double ImppMeas { get; set; }
        public double PmppMeas { get; set; }

        public double Uoc { get; set; }
        public double Isc { get; set; }
        public double Umpp { get; set; }
        public double Impp { get; set; }
        public double Pmpp { get; set; }

        /// <summary>
        /// Both flags start false, so a newly built record reads as uncorrupted until one is set.
        /// </summary>
        public bool IsStructureIdCorrupted { get; set; } = false;
        public bool IsMeasIdCorrupted { get; set; } = false;

        /// <summary>
        /// Starts as an empty list so points can be added without a null check; the names u, i and
        /// p exist only at compile time.
        /// </summary>
        public List<(double u, double i, double p)> MeasDataList { get; set; } = new();
    }
}
