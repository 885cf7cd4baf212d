/*
 * Derives STC-related values from one I-U measurement and writes them back into the StcData it is
 * given. Calculate keeps that object in a static field that every helper reads and writes,
 * alongside two filtered point lists, so a run's state stays in the class until the next call
 * replaces it. The steps depend on each other in this order: used values are chosen (user inputs
 * over datasheet or measured values, with NaN mapped to fallbacks), then per-string and per-module
 * values, then the curve end points are adjusted, a line is fitted to the low-current part of the
 * curve, and correlation, series resistance and finally the fill factor follow.
 */
namespace PvPostProcModule.Services.ServiceStc;

using MathNet.Numerics;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Services.MathSupport;

/// <summary>
/// The calculation STC.
/// </summary>
public static class CalculationStc
{
    /// <summary>
    /// Set at the start of each Calculate call; every private helper works on this object rather
    /// than on a parameter.
    /// </summary>
    private static StcData _stcData;

    /// <summary>
    /// Gets the filtered i measurement list.
    /// </summary>
    /// <value>The filtered i measurement list.</value>
    private static List<double>? _filteredIMeasList;

    /// <summary>
    /// Gets the filtered u measurement list.
    /// </summary>
    /// <value>The filtered u measurement list.</value>
    private static List<double>? _filteredUMeasList;

    /// <summary>
    /// The calculate.
    /// </summary>
    /// <param name="stcData">The stc data.</param>
    public static void Calculate(StcData stcData)
    {
        _stcData = stcData;
        // Must run first, because the module and string counts chosen here divide the per-string
        // and per-module values, and GetIrradiance also fills NaN irradiance fields of the
        // measurement.
        SetUsedValues();
        CalculatePerStringData();
        CalculatePerModuleData();
        // Depends on both earlier steps: GetB reads the per-module and per-string values, and the
        // trendline reads the filtered lists that AddZeroPoints builds.
        CalculateRsAndTrendLineCorrelation();
        _stcData.IuCurveData.MeasurementData.Ff = GetFf();
    }

    /// <summary>
    /// The set used values.
    /// </summary>
    private static void SetUsedValues()
    {
        _stcData.UsedValues.ModuleTemp = GetModuleTemperature();
        // A user input for the count replaces the one from the measurement conditions; the same
        // rule applies to the string count on the next line.
        _stcData.UsedValues.NumberOfModules = _stcData.StcInputs.NumberOfModules ?? _stcData.IuCurveData.MeasurementConditions.NumberOfModules;
        _stcData.UsedValues.NumberOfStrings = _stcData.StcInputs.NumberOfStrings ?? _stcData.IuCurveData.MeasurementConditions.NumberOfStrings;
        _stcData.UsedValues.AlfaAbs = GetAlfaAbsUsed();
        _stcData.UsedValues.BetaAbs = GetBetaAbsUsed();
        _stcData.UsedValues.GamaRel = GetGamaUsed();
        _stcData.UsedValues.Bf = GetBifacialityUsed();
        _stcData.UsedValues.Irradiance = GetIrradiance();
    }

    /// <summary>
    /// The calculate rs and trend line correlation.
    /// </summary>
    private static void CalculateRsAndTrendLineCorrelation()
    {
        var (uTrendlinePoints, iTrendlinePoints) = GetMeasPointsForTrendline();

        var (m, b) = GetTrendline(uTrendlinePoints, iTrendlinePoints);

        // Correlation is stored before GetRs runs, because GetRs compares it against 0.9.
        var roc = GetRoc(m);

        _stcData.IuCurveData.MeasurementData.Correlation = GetCorrelation(uTrendlinePoints, iTrendlinePoints, b, m);

        double pmax;
        if (_stcData.IuCurveData.PvModule.Voc.Value!=null &&
            _stcData.IuCurveData.PvModule.Vmpp.Value!=null &&
            _stcData.IuCurveData.PvModule.Isc.Value != null &&
            _stcData.IuCurveData.PvModule.Impp.Value != null)
        {
            pmax = Math.Abs((double)_stcData.IuCurveData.PvModule.Voc.Value 
                - 2 * (double)_stcData.IuCurveData.PvModule.Vmpp.Value);

            var deltaIscInIpp = Math.Abs((double)_stcData.IuCurveData.PvModule.Isc.Value - 
                (double)_stcData.IuCurveData.PvModule.Impp.Value);
            // Rs is only computed when the datasheet Voc differs from twice Vmpp and Isc differs
            // from Impp; otherwise RsM and UsedValues.Rs keep whatever values they already held.
            if (pmax != 0 && deltaIscInIpp != 0)
            {
                var B = GetB(roc);

                var (rs, returnedRs) = GetRs(roc, B);

                _stcData.IuCurveData.MeasurementData.RsM = rs;
                if (returnedRs != null)
                {
                    _stcData.UsedValues.Rs = (double)returnedRs;
                }
            }
        }
    }

    /// <summary>
    /// The calculate per module data.
    /// </summary>
    private static void CalculatePerModuleData()
    {
        // Example: UmppM 600 V over 20 modules gives 30 V; with ImppM 16 A over 2 strings giving 8
        // A, PmppMPerModule becomes 240 W, so this method has to follow CalculatePerStringData.
        _stcData.IuCurveData.MeasurementData.UmppMPerModule = _stcData.IuCurveData.MeasurementData.UmppM / _stcData.UsedValues.NumberOfModules;
        _stcData.IuCurveData.MeasurementData.UocMPerModule = _stcData.IuCurveData.MeasurementData.UocM / _stcData.UsedValues.NumberOfModules;
        _stcData.IuCurveData.MeasurementData.PmppMPerModule = _stcData.IuCurveData.MeasurementData.UmppMPerModule * _stcData.IuCurveData.MeasurementData.ImppMPerString;
    }

    /// <summary>
    /// The calculate per string data.
    /// </summary>
    private static void CalculatePerStringData()
    {
        _stcData.IuCurveData.MeasurementData.ImppMPerString = _stcData.IuCurveData.MeasurementData.ImppM / _stcData.UsedValues.NumberOfStrings;

        // With no points, AddZeroPoints is skipped and the filtered lists are not rebuilt; the
        // trendline step does not read them, because it needs more than three points.
        if (_stcData.IuCurveData.MeasurementData.MeasDataList.IList.Count == 0)
        {
            _stcData.IuCurveData.MeasurementData.IscMPerString = 0;
            return;
        }

        AddZeroPoints();
        _stcData.IuCurveData.MeasurementData.IscMPerString = _stcData.IuCurveData.MeasurementData.MeasDataList.IList.Count == 0
            ? 0d
            : _filteredIMeasList[_filteredIMeasList.Count - 1] / _stcData.UsedValues.NumberOfStrings;
    }

    private static void AddZeroPoints()
    {
        MeasDataList measDataList = _stcData.IuCurveData.MeasurementData.MeasDataList;

        // Current falls along the list: the last point becomes (UocM, 0, 0) and the reversed copy
        // then starts at the zero-current end.
        if (measDataList.IList[0] > measDataList.IList[measDataList.IList.Count - 1])
        {
            measDataList.UList[measDataList.UList.Count - 1] = _stcData.IuCurveData.MeasurementData.UocM;
            measDataList.IList[measDataList.IList.Count - 1] = 0;
            measDataList.PList[measDataList.PList.Count - 1] = 0;
            _filteredIMeasList = new List<double>(measDataList.IList);
            _filteredIMeasList.Reverse();
        }
        else
        {
            // Current rises along the list: the first point becomes (UocM, 0, 0) unless some point
            // is already all zero, and the copy keeps the list order.
            if (!DoesContainZeroEntry(measDataList))
            {
                measDataList.UList[0] = _stcData.IuCurveData.MeasurementData.UocM;
                measDataList.IList[0] = 0;
                measDataList.PList[0] = 0;
            }

            _filteredIMeasList = new List<double>(measDataList.IList);
        }

        // Voltage falls along the list, so the last point becomes (0, max I, 0). Otherwise the
        // first point is replaced and the copy is reversed, which leaves both filtered lists
        // starting at the open-circuit end when current falls as voltage rises.
        if (measDataList.UList[0] > measDataList.UList[measDataList.UList.Count - 1])
        {
            measDataList.UList[measDataList.UList.Count - 1] = 0;
            measDataList.IList[measDataList.IList.Count - 1] = measDataList.IList.Max();
            measDataList.PList[measDataList.PList.Count - 1] = 0;
            _filteredUMeasList = new List<double>(measDataList.UList);
        }
        else
        {
            if (!DoesContainZeroEntry(measDataList))
            {
                measDataList.UList[0] = 0;
                measDataList.IList[0] = measDataList.IList.Max();
                measDataList.PList[0] = 0;
            }

            _filteredUMeasList = new List<double>(measDataList.UList);
            _filteredUMeasList.Reverse();
        }
    }
    static bool DoesContainZeroEntry(MeasDataList measDataList)
    {
        return measDataList.UList.Where((t, i) => t == 0 && measDataList.IList[i] == 0 && measDataList.PList[i] == 0).Any();
    }

    /// <summary>
    /// The get points for trendline.
    /// </summary>
    /// <returns>A ValueTuple.</returns>
    private static (List<double> uTrendlinePoints, List<double> iTrendlinePoints) GetMeasPointsForTrendline()
    {
        const double limitation = 1.0;
        const double ratio = 3.0;
        var uTrendlinePoints = new List<double>();
        var iTrendlinePoints = new List<double>();

        if (_stcData.IuCurveData.MeasurementData.MeasDataList.IList.Count > 3)
        {
            // Only points below a third of the largest measured current are used, e.g. a maximum
            // of 9 A gives a limit of 3 A.
            var bottomLimitForSlopeCorrection = limitation * _stcData.IuCurveData.MeasurementData.MeasDataList.IList.Max() / ratio;

            for (var i = 1; i < _filteredIMeasList.Count; i++)
            {
                if (_filteredIMeasList[i] < bottomLimitForSlopeCorrection && _filteredIMeasList[i] != 0)
                {
                    iTrendlinePoints.Add(_filteredIMeasList[i]);
                    uTrendlinePoints.Add(_filteredUMeasList[i]);
                }
                else if (_filteredIMeasList[i] >= bottomLimitForSlopeCorrection)
                {
                    break;
                }
            }

            // When current fell along the original list, the collected points are reversed back
            // into the original measurement order.
            if (_stcData.IuCurveData.MeasurementData.MeasDataList.IList[0] > _stcData.IuCurveData.MeasurementData.MeasDataList.IList[_stcData.IuCurveData.MeasurementData.MeasDataList.IList.Count - 1])
            {
                uTrendlinePoints.Reverse();
                iTrendlinePoints.Reverse();
            }
        }

        return (uTrendlinePoints, iTrendlinePoints);
    }

    /// <summary>
    /// The get trendline.
    /// </summary>
    /// <param name="uTrendlinePoints">The u trendline points.</param>
    /// <param name="iTrendlinePoints">The i trendline points.</param>
    /// <returns>A ValueTuple.</returns>
    private static (double slope, double intercept) GetTrendline(List<double> uTrendlinePoints, List<double> iTrendlinePoints)
    {
        var trendline = new Trendline(iTrendlinePoints, uTrendlinePoints);

        var m = trendline.Slope;
        var b = trendline.Intercept;

        return (m, b);
    }

    /// <summary>
    /// The get correlation.
    /// </summary>
    /// <param name="uTrendlinePoints">The u trendline points.</param>
    /// <param name="iTrendlinePoints">The i trendline points.</param>
    /// <param name="b">The b.</param>
    /// <param name="m">The m.</param>
    /// <returns>A double.</returns>
    private static double GetCorrelation(List<double> uTrendlinePoints, List<double> iTrendlinePoints, double b, double m)
    {
        // MathNet's RSquared compares the line values at each U point with the measured currents;
        // when R² is undefined, for example with no points, the NaN becomes 0, which is below the
        // 0.9 limit in GetRs.
        var correlation = GoodnessOfFit.RSquared(uTrendlinePoints.Select(x => b + m * x), iTrendlinePoints);
        if (double.IsNaN(correlation))
        {
            correlation = 0;
        }

        return correlation;
    }

    /// <summary>
    /// The get roc.
    /// </summary>
    /// <param name="m">The m.</param>
    /// <returns>A double.</returns>
    private static double GetRoc(double m)
    {
        // Example: m = 0.5 with 2 strings and 20 modules gives |2 × 2 / 20| = 0.2. A zero slope
        // gives infinity, which GetRs treats as unusable.
        return Math.Abs(1 / m * _stcData.UsedValues.NumberOfStrings / _stcData.UsedValues.NumberOfModules);
    }

    /// <summary>
    /// The get b.
    /// </summary>
    /// <param name="roc">The roc.</param>
    /// <returns>A double.</returns>
    private static double GetB(double roc)
    {
        // Example with per-module Umpp 30 and Uoc 37, per-string Impp 8 and Isc 8.5, and roc 0.2:
        // the numerator is −5.4, the divisor is 0.941 + ln(0.0588) ≈ −1.892, so B ≈ 2.85.
        var denominator = _stcData.IuCurveData.MeasurementData.UmppMPerModule - _stcData.IuCurveData.MeasurementData.UocMPerModule + _stcData.IuCurveData.MeasurementData.ImppMPerString * roc;
        var division = _stcData.IuCurveData.MeasurementData.ImppMPerString / _stcData.IuCurveData.MeasurementData.IscMPerString;
        var linePart = 1 - _stcData.IuCurveData.MeasurementData.ImppMPerString / _stcData.IuCurveData.MeasurementData.IscMPerString;

        // When Impp is at or above Isc, the logarithm is undefined, so this term becomes 0.
        var logLinePart = linePart > 0 ? Math.Log(linePart) : 0;
        return denominator / (division + logLinePart);
    }

    /// <summary>
    /// The get rs.
    /// </summary>
    /// <param name="roc">The roc.</param>
    /// <param name="B">The B.</param>
    /// <returns>A ValueTuple.</returns>
    private static (double calculatedRs, double? finalRs) GetRs(double roc, double B)
    {
        double calculatedRs;
        double? finalRs;
        // Continuing the GetB example: 0.2 − 2.85 / 8.5 ≈ −0.14. Being negative, this gives a
        // calculated Rs of NaN, and the final value falls back to the datasheet resistance when
        // that is set and not NaN.
        var calculatedValue = roc - B / _stcData.IuCurveData.MeasurementData.IscMPerString;

        if (!double.IsNaN(calculatedValue) && !double.IsInfinity(calculatedValue))
        {
            var temp = Math.Round(calculatedValue, 2);
            // Zero or negative rounded values are reported as NaN, while finalRs still starts from
            // the rounded value.
            calculatedRs = temp > 0 ? temp : double.NaN;
            finalRs = temp;

            // A weak fit (correlation below 0.9) also switches to the datasheet value, but only if
            // one exists; otherwise the rounded value stays.
            if (temp < 0 || _stcData.IuCurveData.MeasurementData.Correlation < 0.9)
            {
                if (_stcData.IuCurveData.PvModule.SerialResistance.Value.HasValue && !double.IsNaN((double)_stcData.IuCurveData.PvModule.SerialResistance.Value.Value))
                {
                    finalRs = (double)_stcData.IuCurveData.PvModule.SerialResistance.Value.Value;
                }
            }
        }
        else
        {
            calculatedRs = double.NaN;
            finalRs = (_stcData.IuCurveData.PvModule.SerialResistance.Value.HasValue && !double.IsNaN((double)_stcData.IuCurveData.PvModule.SerialResistance.Value.Value))
                ? (double)_stcData.IuCurveData.PvModule.SerialResistance.Value.Value
                : 0;
        }

        // A user-entered Rs overrides every other result, but leaves the calculated value
        // untouched.
        if (_stcData.StcInputs.Rs.HasValue)
        {
            finalRs = (double)_stcData.StcInputs.Rs.Value;
        }

        return (calculatedRs, finalRs);
    }

    /// <summary>
    /// The get ff.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetFf()
    {
        // Uses the whole-measurement values, not per-string ones: e.g. 240 / (37 × 8.5) ≈ 0.763.
        return _stcData.IuCurveData.MeasurementData.PmppM / (_stcData.IuCurveData.MeasurementData.UocM * _stcData.IuCurveData.MeasurementData.IscM);
    }

    /// <summary>
    /// The get module temperature.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetModuleTemperature()
    {
        // Order of choice is the user input, then the measured temperature, then 0, each skipped
        // when it is NaN; TCellCorrection is added afterwards, so 45 measured with a correction of
        // 3 gives 48.
        var moduleTemp = (_stcData.StcInputs.ModuleTemp.HasValue && !double.IsNaN((double)_stcData.StcInputs.ModuleTemp.Value))
            ? _stcData.StcInputs.ModuleTemp.Value
            : !double.IsNaN(_stcData.IuCurveData.MeasurementData.ModuleTemp)
                ? _stcData.IuCurveData.MeasurementData.ModuleTemp
                : 0;

        if (!double.IsNaN(moduleTemp))
        {
            moduleTemp += _stcData.IuCurveData.MeasurementConditions.TCellCorrection;
        }
        else
        {
            moduleTemp = _stcData.IuCurveData.MeasurementConditions.TCellCorrection;
        }

        return moduleTemp;
    }

    /// <summary>
    /// The get alfa abs used.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetAlfaAbsUsed()
    {
        if (_stcData.StcInputs.Alpha != null)
        {
            // A user alpha is used as given, with NaN mapped to 0.
            var returnVal = (double)_stcData.StcInputs.Alpha;
            if (double.IsNaN(returnVal))
            {
                returnVal = 0;
            }

            return returnVal;
        }

        if (_stcData.IuCurveData.PvModule.CurrentCoefficient.Value != null && double.IsNaN((double)_stcData.IuCurveData.PvModule.CurrentCoefficient.Value))
        {
            return 0;
        }

        if (_stcData.IuCurveData.PvModule.CurrentCoefficient.Value != null)
        {
            // Only the datasheet coefficient is scaled by 1000, so 0.0045 becomes 4.5; a missing
            // or NaN coefficient yields 0.
            var returnValue = _stcData.IuCurveData.PvModule.CurrentCoefficient.Value * 1000;
            return (double)returnValue;
        }

        return 0;
    }

    /// <summary>
    /// The get beta abs used.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetBetaAbsUsed()
    {
        if (_stcData.StcInputs.Beta != null)
        {
            var returnVal = (double)_stcData.StcInputs.Beta;
            if (double.IsNaN(returnVal))
            {
                returnVal = 0;
            }

            return returnVal;
        }

        if (_stcData.IuCurveData.PvModule.VoltageCoefficient.Value != null && double.IsNaN((double)_stcData.IuCurveData.PvModule.VoltageCoefficient.Value))
        {
            return 0;
        }

        if (_stcData.IuCurveData.PvModule.VoltageCoefficient.Value != null)
        {
            // Unlike alpha, the datasheet voltage coefficient is used without scaling.
            return (double)_stcData.IuCurveData.PvModule.VoltageCoefficient.Value;
        }

        return 0;
    }

    /// <summary>
    /// The get gama used.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetGamaUsed()
    {
        // The user input is taken without a NaN check; only the datasheet value falls back to 0
        // when it is NaN or missing. GetBifacialityUsed below applies the same rule.
        return _stcData.StcInputs.GamaRel != null
            ? (double)_stcData.StcInputs.GamaRel
            : _stcData.IuCurveData.PvModule.PowerCoefficient.Value != null && !double.IsNaN((double)_stcData.IuCurveData.PvModule.PowerCoefficient.Value)
            ? (double)_stcData.IuCurveData.PvModule.PowerCoefficient.Value
            : 0;
    }

    /// <summary>
    /// The get bifaciality used.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetBifacialityUsed()
    {
        return _stcData.StcInputs.Bf != null
            ? (double)_stcData.StcInputs.Bf
            : _stcData.IuCurveData.PvModule.BifacialityFactor.Value != null && !double.IsNaN((double)_stcData.IuCurveData.PvModule.BifacialityFactor.Value)
            ? (double)_stcData.IuCurveData.PvModule.BifacialityFactor.Value
            : 0;
    }

    /// <summary>
    /// The get irradiance used.
    /// </summary>
    /// <returns>A double.</returns>
    private static double GetIrradiance()
    {
        // Modifies the measurement itself: a NaN front irradiance is replaced by the general
        // irradiance, and a NaN back irradiance by 0.
        if (double.IsNaN(_stcData.IuCurveData.MeasurementData.IrradianceFront))
        {
            _stcData.IuCurveData.MeasurementData.IrradianceFront = _stcData.IuCurveData.MeasurementData.Irradiance;
        }

        if (double.IsNaN(_stcData.IuCurveData.MeasurementData.IrradianceBack))
        {
            _stcData.IuCurveData.MeasurementData.IrradianceBack = 0;
        }

        double irradianceBack = _stcData.StcInputs.IrradianceBack ?? _stcData.IuCurveData.MeasurementData.IrradianceBack;
        // Unlike GetBifacialityUsed, a NaN datasheet factor is not replaced here, so it can make
        // the computed value NaN.
        double bifaciality = _stcData.StcInputs.Bf ?? _stcData.IuCurveData.PvModule.BifacialityFactor.Value ?? 0;
        if (_stcData.StcInputs.IrradianceFront == null || double.IsNaN((double)_stcData.StcInputs.IrradianceFront))
        {
            var calcIrrad = CalculateIrradiance(_stcData.IuCurveData.MeasurementData.IrradianceFront, bifaciality, irradianceBack);
            // A NaN result falls back to the measured front irradiance, or to 1 when that is also
            // NaN.
            return !double.IsNaN(calcIrrad)
              ? Math.Round(calcIrrad, 1)
              : double.IsNaN(_stcData.IuCurveData.MeasurementData.IrradianceFront)
                ? 1
                : _stcData.IuCurveData.MeasurementData.IrradianceFront;
        }

        // A user-given front irradiance has no NaN fallback; example: 950 + 0.7 × 100 = 1020.0
        // after rounding to one decimal.
        return Math.Round(CalculateIrradiance((double)_stcData.StcInputs.IrradianceFront, bifaciality, _stcData.StcInputs.IrradianceBack ?? _stcData.IuCurveData.MeasurementData.IrradianceBack), 1);
    }

    /// <summary>
    /// The calculate irradiance.
    /// </summary>
    /// <param name="front">The front.</param>
    /// <param name="bifaciality">The bifaciality.</param>
    /// <param name="back">The back.</param>
    /// <returns>A double.</returns>
    private static double CalculateIrradiance(double front, double bifaciality, double back)
    {
        return front + (bifaciality * back);
    }
}
