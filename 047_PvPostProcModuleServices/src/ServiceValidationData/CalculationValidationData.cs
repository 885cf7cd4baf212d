/*
 * Compares the curve recalculated to STC against the manufacturer ratings scaled up to the whole
 * array. CalculateAndSetValidationData keeps its inputs in static fields and splits the chart
 * points into voltage, power and current columns. It then runs the steps in a fixed order:
 * manufacturer totals, calculated totals, per-element values, percentage deviations and fill
 * factors. Each later step reads results written by an earlier one. Results go into the passed
 * ValidationData, and because the fields are shared static state, calls must not overlap.
 */
using System.Linq;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Services.ServiceValidationData;

public static class CalculationValidationData
{
    private static InputStcData _inputStcData;
    private static ValidationData _validationData;
    private static List<double> _ustc;
    private static List<double> _pstc;
    private static List<double> _istc;
    
    public static void CalculateAndSetValidationData(
        InputStcData inputStcData, 
        ChartStcData chartStcData, 
        ValidationData validationData
        )
    {

        _inputStcData = inputStcData;
        _validationData = validationData;
        
        // The columns share indexes, so the position of maximum power locates the matching voltage
        // and current.
        _ustc = chartStcData.StcDataList.Select(points => points.uStc).ToList();
        _pstc = chartStcData.StcDataList.Select(points => points.pStc).ToList();
        _istc = chartStcData.StcDataList.Select(points => points.iStc).ToList();

        CalculateManufacturerDataForAll();

        CalculateCalculatedValuesDataForAll();

        CalculateCalculatedValuesDataFor1Element();

        CalculateDeviation();

        CalculateFfValues();
    }

    /// <summary>
    /// Datasheet values are per module, so voltages scale with modules in series, currents with
    /// parallel strings, and power with both. Example: Uoc 37 V with 10 modules gives 370 V.
    /// </summary>
    private static void CalculateManufacturerDataForAll()
    {
        _validationData.UocForAllModules = _inputStcData.Uoc * _inputStcData.NumberOfModulesCalculation;

        _validationData.IscForAllStrings = _inputStcData.Isc * _inputStcData.NumberOfStringsCalculation;

        _validationData.UmppForAllModules = _inputStcData.Umpp * _inputStcData.NumberOfModulesCalculation;

        _validationData.ImppForAllStrings = _inputStcData.Impp * _inputStcData.NumberOfStringsCalculation;

        _validationData.PmppForAll = _inputStcData.Pmpp * _inputStcData.NumberOfStringsCalculation
                                                        * _inputStcData.NumberOfModulesCalculation;
    }
    
    
    /// <summary>
    /// Uoc is the largest voltage, Isc is the larger of the two end currents, and the MPP is the
    /// first index holding the maximum power. If the voltage column is empty or holds NaN, every
    /// value is NaN; only that column is checked.
    /// </summary>
    private static void CalculateCalculatedValuesDataForAll()
    {
        // List.Contains compares with double.Equals, which treats NaN as equal to NaN, so NaN is
        // found even though NaN == NaN is false.
        if (_ustc is not null && _ustc.Contains(double.NaN) is false 
                              && _ustc.Count > 0)
        {
            _validationData.UocCalculated = _ustc.OrderByDescending(a => a).ToList()[0];
            _validationData.IscCalculated = _istc[0] > _istc[^1] ? _istc.First() : _istc.Last();
            _validationData.UmppCalculated = _ustc[_pstc.IndexOf(_pstc.Max())];
            _validationData.ImppCalculated = _istc[_pstc.IndexOf(_pstc.Max())];
            _validationData.PmppCalculated = _pstc.Max();
        }
        else
        {
            _validationData.UocCalculated = double.NaN;
            _validationData.IscCalculated = double.NaN;
            _validationData.UmppCalculated = double.NaN;
            _validationData.ImppCalculated = double.NaN;
            _validationData.PmppCalculated = double.NaN;
        }
    }

    /// <summary>
    /// Divides the array results back by module and string counts, behind the same NaN guard, so it
    /// must follow CalculateCalculatedValuesDataForAll.
    /// </summary>
    private static void CalculateCalculatedValuesDataFor1Element()
    {
        if (_ustc is not null && _ustc.Contains(double.NaN) is false
                              && _ustc.Count > 0)
        {
            _validationData.UocCalculated1Module = _validationData.UocCalculated / _inputStcData.NumberOfModulesCalculation;

            _validationData.IscCalculated1String = _validationData.IscCalculated / _inputStcData.NumberOfStringsCalculation;

            _validationData.UmppCalculated1Module = _validationData.UmppCalculated / _inputStcData.NumberOfModulesCalculation;

            _validationData.ImppCalculated1String = _validationData.ImppCalculated / _inputStcData.NumberOfStringsCalculation;

            _validationData.PmppCalculated1Element = _validationData.PmppCalculated 
                                                     / (_inputStcData.NumberOfModulesCalculation *
                                                        _inputStcData.NumberOfStringsCalculation); 
        }
        else
        {
            _validationData.UocCalculated1Module = double.NaN;
            _validationData.IscCalculated1String = double.NaN;
            _validationData.UmppCalculated1Module = double.NaN;
            _validationData.ImppCalculated1String = double.NaN;
            _validationData.PmppCalculated1Element = double.NaN;
        }
    }

    /// <summary>
    /// Signed percentage difference from the manufacturer total. Example: 380 V calculated against
    /// 370 V gives about +2.7. NaN inputs give NaN.
    /// </summary>
    private static void CalculateDeviation()
    {
        _validationData.UocDeviation = 100
                                       * (_validationData.UocCalculated - _validationData.UocForAllModules)
                                       / _validationData.UocForAllModules;

        _validationData.IscDeviation = 100 
                                       * (_validationData.IscCalculated - _validationData.IscForAllStrings)
                                       / _validationData.IscForAllStrings;

        _validationData.UmppDeviation = 100
                                        * (_validationData.UmppCalculated - _validationData.UmppForAllModules)
                                        / _validationData.UmppForAllModules;

        _validationData.ImppDeviation = 100
                                        * (_validationData.ImppCalculated - _validationData.ImppForAllStrings)
                                        / _validationData.ImppForAllStrings;

        _validationData.PmppDeviation = 100
                                        * (_validationData.PmppCalculated - _validationData.PmppForAll)
                                        / _validationData.PmppForAll;
    }

    private static void CalculateFfValues()
    {
        // Ff and FfPercentageManufacturerData are the same datasheet ratio, the second multiplied
        // by 100. The calculated value uses per-element results, so it is NaN whenever they are.
        _validationData.Ff = _inputStcData.Pmpp / (_inputStcData.Uoc * _inputStcData.Isc);

        _validationData.FfPercentageManufacturerData = 100 * _inputStcData.Pmpp / (_inputStcData.Uoc * _inputStcData.Isc);

        _validationData.FfPercentageCalculatedValues = 100 * _validationData.PmppCalculated1Element 
                                                       / (_validationData.UocCalculated1Module * _validationData.IscCalculated1String);  
    }
}
