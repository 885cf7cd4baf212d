/*
 * Chooses the axis units for the power chart. From the stored voltage and power maxima it picks a
 * scale factor and unit symbol for each axis, and it falls back to volts and watts when a maximum
 * is NaN. It writes into the given ChartPowerData, held in a static field that each call replaces.
 * The maxima must be set before it runs, as CalculationChartPower.Calculate does.
 */
using PvPostProcModule.Models.PowerModels;

namespace PvPostProcModule.Services.ServiceChartPower;

public static class ChartPowerUnitPrefix
{
    private static ChartPowerData _chartPowerData;

    public static void SetPrefixValues(ChartPowerData chartPowerData)
    {
        _chartPowerData = chartPowerData;

        if (!double.IsNaN(chartPowerData.UmaxOfAllDataLists))
            SetXChartUnit();
        else
        {
            _chartPowerData.VoltagePrefixFactor = 1;
            _chartPowerData.VoltagePrefixUnit = "V";
            // SliderMaximum is set only on this NaN path; otherwise it keeps whatever value it
            // already had.
            _chartPowerData.SliderMaximum = 1000;
        }

        if (!double.IsNaN(chartPowerData.PmaxOfAllDataLists))
            SetYChartUnit();
        else
        {
            _chartPowerData.PowerPrefixFactor = 1;
            _chartPowerData.PowerPrefixUnit = "W";
        }
    }

    private static void SetXChartUnit()
    {
        // coefficient 1.2 required to have slightly a bit higher chart's maximum value than normal
        var chartWidth = _chartPowerData.UmaxOfAllDataLists * 1.2;

        // Cases are tested top-down, so the first threshold met wins. Kilo starts at 10000 rather
        // than 1000: a maximum of 8000 V gives 9600 and stays in V, while 9000 V gives 10800 and
        // switches to kV with factor 1000. The 1000 fallback for empty input gives 1200, so V.
        switch (chartWidth)
        {
            case >= 1E12:
                _chartPowerData.VoltagePrefixFactor = 1E12;
                _chartPowerData.VoltagePrefixUnit = "TV";
                break;
            case >= 1E9:
                _chartPowerData.VoltagePrefixFactor = 1E9;
                _chartPowerData.VoltagePrefixUnit = "GV";
                break;
            case >= 1E6:
                _chartPowerData.VoltagePrefixFactor = 1E6;
                _chartPowerData.VoltagePrefixUnit = "MV";
                break;
            case >= 10000:
                _chartPowerData.VoltagePrefixFactor = 1000;
                _chartPowerData.VoltagePrefixUnit = "kV";
                break;
            default:
                _chartPowerData.VoltagePrefixFactor = 1;
                _chartPowerData.VoltagePrefixUnit = "V";
                break;
        }
    }

    private static void SetYChartUnit()
    {
        // coefficient 1.2 required to have slightly a bit higher chart's maximum value than normal
        var chartHeight = _chartPowerData.PmaxOfAllDataLists * 1.2;

        // Uses the same thresholds as the voltage axis: 500000 W gives 600000, so kW with factor
        // 1000, while 900000 W gives 1080000 and reaches MW.
        switch (chartHeight)
        {
            case >= 1E12:
                _chartPowerData.PowerPrefixFactor = 1E12;
                _chartPowerData.PowerPrefixUnit = "TW";
                break;
            case >= 1E9:
                _chartPowerData.PowerPrefixFactor = 1E9;
                _chartPowerData.PowerPrefixUnit = "GW";
                break;
            case >= 1E6:
                _chartPowerData.PowerPrefixFactor = 1E6;
                _chartPowerData.PowerPrefixUnit = "MW";
                break;
            case >= 10000:
                _chartPowerData.PowerPrefixFactor = 1000;
                _chartPowerData.PowerPrefixUnit = "kW";
                break;
            default:
                _chartPowerData.PowerPrefixFactor = 1;
                _chartPowerData.PowerPrefixUnit = "W";
                break;
        }
    }
}
