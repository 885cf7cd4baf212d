/*
 * Holds everything for one record's calculation: descriptive strings, measured and M values,
 * coefficients, measured points and a correlation. Several quantities appear in three forms: a
 * plain value, a nullable Input value and a non-nullable Calculation value. A null Input can thus
 * be told apart from an entered zero, while the Calculation form always holds a number, zero by
 * default. No logic here picks between the forms, so callers decide which one feeds a calculation.
 */
using System.Collections.Generic;

namespace PvPostProcModule.Models.StcModels
{
    public class InputStcData
    {
        /// <summary>
        /// Spelled GuId, unlike Guid on IuCurveData, so code copying between the two must name both
        /// members.
        /// </summary>
        public string GuId { get; set; }
        public string InstrumentModel { get; set; }
        public string TestObject { get; set; }
        public string ModuleName { get; set; }
        public string Manufacturer { get; set; }
        public string Time { get; set; }
        public string Date { get; set; }
        public string ShortModuleName { get; set; }

        public double Uoc { get; set; }
        public double Isc { get; set; }
        public double Umpp { get; set; }
        public double Impp { get; set; }
        public double Pmpp { get; set; }
        public double RsMeas { get; set; }
        public double Ff { get; set; }

        public double Irradiance { get; set; }
        public double ModuleTemp { get; set; }
        public int TCellCorrection {  get; set; }
        public int NumberOfModules { get; set; }
        public int NumberOfStrings { get; set; }
        public double AlfaAbs { get; set; }
        /// <summary>
        /// AlfaRel and BetaRel have Input forms but no Calculation form, unlike AlfaAbs and
        /// BetaAbs.
        /// </summary>
        public double AlfaRel { get; set; }
        public double BetaAbs { get; set; }
        public double BetaRel { get; set; }
        public double GamaRel { get; set; }

        public double RsNom { get; set; }
        /// <summary>
        /// Each nullable Input stays null until a caller sets it, which keeps a missing entry
        /// distinct from an entered zero.
        /// </summary>
        public double? IrradianceInput { get; set; }
        public double? ModuleTempInput { get; set; }
        public int? NumberOfModulesInput { get; set; }
        public int? NumberOfStringsInput { get; set; }
        public double? AlfaAbsInput { get; set; }
        public double? AlfaRelInput { get; set; }
        public double? BetaAbsInput { get; set; }
        public double? BetaRelInput { get; set; }
        public double? GamaRelInput { get; set; }
        /// <summary>
        /// RsInput pairs with RsCalculation, while the plain value is RsNom; RsMeas has no Input or
        /// Calculation counterpart.
        /// </summary>
        public double? RsInput { get; set; }

        /// <summary>
        /// Starts as an empty list, so points can be appended without a null check.
        /// </summary>
        public List<(double u, double i, double p)> MeasDataList { get; set; } = new();
        public double IrradianceCalculation { get; set; }
        public double ModuleTempCalculation { get; set; }
        public int NumberOfModulesCalculation { get; set; }
        public int NumberOfStringsCalculation { get; set; }
        public double AlfaAbsCalculation { get; set; }
        public double BetaAbsCalculation { get; set; }
        public double GamaRelCalculation { get; set; }
        public double RsCalculation { get; set; }

        public double UocMeas { get; set; }
        public double IscMeas { get; set; }
        public double UmppMeas { get; set; }
        public double ImppMeas { get; set; }
        public double PmppMeas { get; set; }

        public double UocM { get; set; }
        public double IscM { get; set; }
        public double UmppM { get; set; }
        public double ImppM { get; set; }
        public double PmppM { get; set; }

        public double Correlation { get; set; }

        /// <summary>
        /// Nullable like Noct on IuCurveData, so an absent value stays null rather than zero.
        /// </summary>
        public double? Noct { get; set; }
    }
}
