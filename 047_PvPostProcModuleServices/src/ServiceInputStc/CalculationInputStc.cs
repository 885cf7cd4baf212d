/*
 * Turns one measured I-U curve and its imported ratings into per-module working values on the
 * InputStcData passed to Calculate. Calculate first chooses between each user override and its
 * imported value. It then scales the measured totals down by module and string counts, anchors the
 * curve ends with AddZeroPoints, and fits a line to the low-current points. From that slope it
 * derives Roc, then B, A and the series resistance, and finally resolves the temperature
 * coefficients. Intermediate results live in static fields, so all calls share them, overlapping
 * calls would interfere, and the helpers rely on Calculate having set those fields first.
 */
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Services.MathSupport;
using System.Linq;
using MathNet.Numerics;

namespace PvPostProcModule.Services.ServiceInputStc;

public static class CalculationInputStc
{
    private static InputStcData _inputStcData;
    /// <summary>
    /// Fit and model results passed between helper methods; they keep their values from an earlier
    /// Calculate whenever a step is skipped.
    /// </summary>
    private static double _B;
    private static double _A;
    private static double _Roc;
    private static double _m;
    private static double _b;
    /// <summary>
    /// Built by AddZeroPoints so that index 0 is the open-circuit point; each is the same list
    /// object as _imeasList or _umeasList, not a copy.
    /// </summary>
    private static List<double> _filteredIMeasList = null!;
    private static List<double> _filteredUMeasList = null!;
    private static List<double>? _imeasList;
    private static List<double>? _umeasList;

    public static void Calculate(InputStcData inputStcData, bool isOutputData)
    {
        _inputStcData = inputStcData;

        // The current and voltage columns share indexes, and AddZeroPoints and the line fit pair
        // them up by position.
        _imeasList = inputStcData.MeasDataList.Select(a => a.currents).ToList();
        _umeasList = inputStcData.MeasDataList.Select(a => a.voltages).ToList();

        _inputStcData.IrradianceCalculation = _inputStcData.IrradianceInput ?? _inputStcData.Irradiance;

        // The cell temperature correction is added after the override choice, so it also applies
        // to a user-entered temperature.
        _inputStcData.ModuleTempCalculation = _inputStcData.ModuleTempInput ?? _inputStcData.ModuleTemp;
        _inputStcData.ModuleTempCalculation += _inputStcData.TCellCorrection;

        _inputStcData.NumberOfModulesCalculation = _inputStcData.NumberOfModulesInput ?? _inputStcData.NumberOfModules;
        _inputStcData.NumberOfStringsCalculation = _inputStcData.NumberOfStringsInput ?? _inputStcData.NumberOfStrings;

        // Currents are divided by parallel strings and voltages by series modules. Example:
        // ImppMeas 16 A over 2 strings gives ImppM 8 A.
        _inputStcData.ImppM = _inputStcData.ImppMeas / _inputStcData.NumberOfStringsCalculation;

        if (_imeasList is null || _imeasList.Count == 0)
        {
            _inputStcData.IscM = 0;
        }
        else
        {

            // After AddZeroPoints the zeroed current sits at index 0, so the last element is the
            // opposite curve end and is used as the short-circuit current per string.
            AddZeroPoints();

            _inputStcData.IscM = _imeasList.Count == 0 ? 0 : _filteredIMeasList[^1] / _inputStcData.NumberOfStringsCalculation;
        }

        _inputStcData.UmppM = _inputStcData.UmppMeas / _inputStcData.NumberOfModulesCalculation;
        _inputStcData.UocM = _inputStcData.UocMeas / _inputStcData.NumberOfModulesCalculation;

        _inputStcData.PmppM = _inputStcData.UmppM * _inputStcData.ImppM;

        // The line fit must run before Roc, which inverts its slope, and Roc must be known before
        // B.
        CalculateAndSetmAndb();
        CalculateAndSetRoc();

        // Uses the datasheet values, not the measured ones; when either difference is zero, B, A,
        // RsCalculation and RsMeas are left as they were.
        if (Math.Abs(_inputStcData.Uoc - 2 * _inputStcData.Umpp) != 0 &&
            Math.Abs(_inputStcData.Isc - _inputStcData.Impp) != 0)
        {
            CalculateAndSetB();
            CalculateAndSetA();
            CalculateAndSetRsCalculation(isOutputData);
        }

        CalculateAndSetFf();
        CalculateAndSetAlfaRel();
        CalculateAndSetBetaRel();
        CalculateAlfaAbsCalculation();
        CalculateBetaAbsCalculation();
        
        _inputStcData.GamaRelCalculation = inputStcData.GamaRelInput ?? inputStcData.GamaRel;
    }

    /// <summary>
    /// Pins the open-circuit end of the curve by setting its current to 0 and its voltage to
    /// UocMeas, and reorders both columns so that this point is at index 0. Which end counts as
    /// open circuit is decided by comparing the first and last values. Example: currents [9, …,
    /// 0.2] and voltages [0, …, 38] become [0, …, 9] and [UocMeas, …, 0]. Entries of MeasDataList
    /// are also overwritten with searchUoc or searchIsc.
    /// </summary>
    private static void AddZeroPoints()
    {
        var searchUoc = (_inputStcData.UocMeas, 0d, 0d);

        var searchIsc = (0d,
            _inputStcData.MeasDataList.Max(point => point.currents),
            0d);

        if (_imeasList[0] <= _imeasList[^1])
        {
            _imeasList[0] = 0;

            // Skipped when an all-zero point is already present.
            if (_inputStcData.MeasDataList.Contains((0,0,0)) is false)
                _inputStcData.MeasDataList[0] = searchUoc;

            _filteredIMeasList = _imeasList;
        }
        else
        {
            // Because this is the same list object as _imeasList, the zeroing and the Reverse also
            // change _imeasList.
            _filteredIMeasList = _imeasList;
            _filteredIMeasList[^1] = 0;
            _inputStcData.MeasDataList[^1] = searchUoc;
            _filteredIMeasList.Reverse();
        }

        // Falling voltage means index 0 is the open-circuit end, so no reversal is needed. The
        // other branch writes UocMeas at the end and reverses.
        if (_umeasList[0] > _umeasList[^1])
        {
            _umeasList[0] = _inputStcData.UocMeas;
            _inputStcData.MeasDataList[^1] = searchIsc;
            _filteredUMeasList = _umeasList;
        }
        else
        {
            _umeasList[^1] = _inputStcData.UocMeas;
            if (_inputStcData.MeasDataList.Contains((0,0,0)) is false)
                _inputStcData.MeasDataList[0] = searchIsc;
            _filteredUMeasList = _umeasList;
            _filteredUMeasList.Reverse();

        }
    }


    /// <summary>
    /// Fits a line to the points near open circuit: nonzero currents below one third of the
    /// maximum, scanned from index 1 up to the first current at or above that limit. Example: a 9 A
    /// maximum gives a 3 A limit. With three or fewer points it returns early, and _m, _b and
    /// Correlation keep their earlier values.
    /// </summary>
    private static void CalculateAndSetmAndb()
    {
        if (_imeasList is null || _imeasList.Count <= 3) return;
        var imeasPoint = 1 * _imeasList.Max() / 3;

        var umeasListFilt = new List<double>();
        var imeasListFilt = new List<double>();

        for (var i = 1; i < _filteredIMeasList.Count; i++)
            if (_filteredIMeasList[i] < imeasPoint && _filteredIMeasList[i] != 0)
            {
                // Despite their names, umeasListFilt collects currents and imeasListFilt collects
                // the voltages at the same index.
                umeasListFilt.Add(_filteredIMeasList[i]);
                imeasListFilt.Add(_filteredUMeasList[i]);
            }
            else if (_filteredIMeasList[i] >= imeasPoint)
            {
                break;
            }

        if (_imeasList[0] > _imeasList[^1])
        {
            umeasListFilt.Reverse();
            imeasListFilt.Reverse();
        }

        var linearCoefficients = new Trendline(umeasListFilt, imeasListFilt);

        _m = linearCoefficients.Slope;
        _b = linearCoefficients.Intercept;
        // R² of the line b + m·voltage against the measured currents. A NaN result, such as from
        // too few points, is stored as 0, which is below the 0.9 limit used for Rs.
        _inputStcData.Correlation = GoodnessOfFit.RSquared(imeasListFilt.Select(x => _b + _m * x), umeasListFilt);
        
        if (double.IsNaN(_inputStcData.Correlation))
            _inputStcData.Correlation = 0;
    }

    private static void CalculateAndSetRoc()
    {
        // Example: m = -0.5 with 2 strings and 10 modules gives |-2·2/10| = 0.4; a slope of 0
        // gives infinity.
        _Roc = Math.Abs(1 / _m * _inputStcData.NumberOfStringsCalculation / _inputStcData.NumberOfModulesCalculation);
    }

    /// <summary>
    /// Depends on _B, so it must run after CalculateAndSetB.
    /// </summary>
    private static void CalculateAndSetA()
    {
        _A = _inputStcData.IscM * Math.Exp(-_inputStcData.UocM / _B);
    }

    private static void CalculateAndSetB()
    {
        // If 1 - ImppM/IscM is not positive, the log term is taken as 0. Example: UmppM 30, UocM
        // 37, ImppM 8, IscM 8.5 and Roc 0.4 give x0 = -3.8, x1 ≈ 0.941, x3 ≈ -2.834 and B ≈ 2.01.
        var x0 = _inputStcData.UmppM - _inputStcData.UocM + _inputStcData.ImppM * _Roc;
        var x1 = _inputStcData.ImppM / _inputStcData.IscM;
        var x2 = 1 - _inputStcData.ImppM / _inputStcData.IscM;
        var x3 = x2 > 0 ? Math.Log(x2) : 0;
        _B = x0 / (x1 + x3);
    }

    /// <summary>
    /// A user RsInput always wins. Otherwise, for non-output data with a finite Roc - B/IscM, that
    /// value is used (0.4 - 2.01/8.5 ≈ 0.164 in the example above). RsMeas keeps it only when it is
    /// positive, and RsCalculation falls back to RsNom when it is negative or Correlation is below
    /// 0.9.
    /// </summary>
    private static void CalculateAndSetRsCalculation(bool isOutputData)
    {
        if (_inputStcData.RsInput is not null)
        {
            _inputStcData.RsCalculation = _inputStcData.RsInput.Value;
        }
        else
        {
            if (isOutputData is false && double.IsNaN(_Roc - _B / _inputStcData.IscM) is false 
                                      && double.IsInfinity(_Roc - _B / _inputStcData.IscM) is false)
            {
                _inputStcData.RsCalculation = _Roc - _B / _inputStcData.IscM;

                _inputStcData.RsMeas = _inputStcData.RsCalculation > 0 ? _inputStcData.RsCalculation : double.NaN;

                if (_inputStcData.RsCalculation < 0 || _inputStcData.Correlation < 0.9)
                    _inputStcData.RsCalculation = _inputStcData.RsNom;
            }
            else
            {
                _inputStcData.RsMeas = double.NaN;
                _inputStcData.RsCalculation = _inputStcData.RsNom;
            }
        }
    }

    private static void CalculateAndSetFf()
    {
        _inputStcData.Ff = _inputStcData.PmppMeas / (_inputStcData.UocMeas * _inputStcData.IscMeas);
    }

    private static void CalculateAndSetAlfaRel()
    {
        // Example: AlfaAbs 4.5 with Isc 9 gives 0.05; the inverse, 0.05·10·9, gives back 4.5.
        _inputStcData.AlfaRel = _inputStcData.AlfaAbs / (10 * _inputStcData.Isc);
    }

    private static void CalculateAndSetAlfaRelInverse()
    {
        if (_inputStcData.AlfaRelInput is not null)
            _inputStcData.AlfaAbsCalculation = (_inputStcData.AlfaRelInput * 10 * _inputStcData.Isc).Value;
    }

    private static void CalculateAndSetBetaRel()
    {
        // Percent of Uoc; the inverse multiplies by Uoc and then divides by 100.
        _inputStcData.BetaRel = _inputStcData.BetaAbs * 100 / _inputStcData.Uoc;
    }
    private static void CalculateAndSetBetaRelInverse()
    {
        if (_inputStcData.BetaRelInput is not null)
            _inputStcData.BetaAbsCalculation = (_inputStcData.BetaRelInput * _inputStcData.Uoc / 100).Value;
    }
    
    /// <summary>
    /// Priority is the absolute override, then the relative override converted through the inverse,
    /// then the imported AlfaAbs.
    /// </summary>
    private static void CalculateAlfaAbsCalculation()
    {
        if (_inputStcData.AlfaAbsInput is not null)
        {
            _inputStcData.AlfaAbsCalculation = _inputStcData.AlfaAbsInput.Value;
        }
        else if (_inputStcData.AlfaRelInput is not null)
        {
            CalculateAndSetAlfaRelInverse();
        }
        else
        {
            _inputStcData.AlfaAbsCalculation = _inputStcData.AlfaAbs;
        }
    }

    /// <summary>
    /// Same priority as for alfa, using the beta fields.
    /// </summary>
    private static void CalculateBetaAbsCalculation()
    {
        if (_inputStcData.BetaAbsInput is not null)
        {
            _inputStcData.BetaAbsCalculation = _inputStcData.BetaAbsInput.Value;
        }
        else if (_inputStcData.BetaRelInput is not null)
        {
            CalculateAndSetBetaRelInverse();
        }
        else
        {
            _inputStcData.BetaAbsCalculation = _inputStcData.BetaAbs;
        }
    }
}
