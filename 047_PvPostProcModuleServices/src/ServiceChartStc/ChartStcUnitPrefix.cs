/*
 * Picks a unit prefix and scale factor for each chart axis from the overall maxima computed by
 * CalculationChartStc. SetPrefixValues stores the chart object in a static field. Each of the
 * three setters then reads one maximum and writes a factor and unit back to the chart object, so
 * the maxima must already be set.
 */
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Services.ServiceChartStc;

public static class ChartStcUnitPrefix
{
    private static ChartStcData _chartStcData;

    public static void SetPrefixValues(ChartStcData chartStcData)
    {
        _chartStcData = chartStcData;
        SetXChartUnit();
        SetYChartUnit();
        SetYRightChartUnit();
    }

    /// <summary>
    /// The maximum is multiplied by 1.2 before matching, and the kilo prefix starts at 10000, not
    /// 1000. Example: 9000 becomes 10800 and gives kV with factor 1000, while 8000 becomes 9600 and
    /// stays in V. A NaN maximum matches no case, so the previous factor and unit remain.
    /// </summary>
    private static void SetXChartUnit()
    {
        switch (_chartStcData.UmaxOfAllDataLists * 1.2)
        {
            case >= 1e+12:
                _chartStcData.VoltagePrefixFactor = 1E+12;
                _chartStcData.VoltagePrefixUnit = "TV";
                break;
            case >= 1e+09:
                _chartStcData.VoltagePrefixFactor = 1E+09;
                _chartStcData.VoltagePrefixUnit = "GV";
                break;
            case >= 1e+06:
                _chartStcData.VoltagePrefixFactor = 1E+06;
                _chartStcData.VoltagePrefixUnit = "MV";
                break;
            case >= 10000:
                _chartStcData.VoltagePrefixFactor = 1000;
                _chartStcData.VoltagePrefixUnit = "kV";
                break;
            case < 10000:
                _chartStcData.VoltagePrefixFactor = 1;
                _chartStcData.VoltagePrefixUnit = "V";
                break;
        }
    }

    /// <summary>
    /// Current uses the same thresholds and 1.2 multiplier, writing the current factor and unit.
    /// </summary>
    private static void SetYChartUnit()
    {
        switch (_chartStcData.ImaxOfAllDataLists * 1.2)
        {
            case >= 1e+12:
                _chartStcData.CurrentPrefixFactor = 1E+12;
                _chartStcData.CurrentPrefixUnit = "TA";
                break;
            case >= 1e+09:
                _chartStcData.CurrentPrefixFactor = 1E+09;
                _chartStcData.CurrentPrefixUnit = "GA";
                break;
            case >= 1e+06:
                _chartStcData.CurrentPrefixFactor = 1E+06;
                _chartStcData.CurrentPrefixUnit = "MA";
                break;
            case >= 10000:
                _chartStcData.CurrentPrefixFactor = 1000;
                _chartStcData.CurrentPrefixUnit = "kA";
                break;
            case < 10000:
                _chartStcData.CurrentPrefixFactor = 1;
                _chartStcData.CurrentPrefixUnit = "A";
                break;
        }
    }

    /// <summary>
    /// Power for the right-hand axis, from PmaxOfAllDataLists, with the same thresholds.
    /// </summary>
    private static void SetYRightChartUnit()
    {
        switch (_chartStcData.PmaxOfAllDataLists * 1.2)
        {
            case >= 1e+12:
                _chartStcData.PowerPrefixFactor = 1E+12;
                _chartStcData.PowerPrefixUnit = "TW";
                break;
            case >= 1e+09:
                _chartStcData.PowerPrefixFactor = 1E+09;
                _chartStcData.PowerPrefixUnit = "GW";
                break;
            case >= 1e+06:
                _chartStcData.PowerPrefixFactor = 1E+06;
                _chartStcData.PowerPrefixUnit = "MW";
                break;
            case >= 10000:
                _chartStcData.PowerPrefixFactor = 1000;
                _chartStcData.PowerPrefixUnit = "kW";
                break;
            case < 10000:
                _chartStcData.PowerPrefixFactor = 1;
                _chartStcData.PowerPrefixUnit = "W";
                break;
        }
    }
}
