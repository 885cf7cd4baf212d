namespace PvPostProcModule.Services.ServicePower;

using MathNet.Numerics;
using MathNet.Numerics.Distributions;
using MathNet.Numerics.Interpolation;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Services.MathSupport;
using static PvPostProcModule.Services.MathSupport.Interpolation;

public static class CalculationChartPower
{
    /// <summary>
    /// Relative width of the power bands: a measured 200 W becomes 205 W in the plus list and 195 W
    /// in the minus list.
    /// </summary>
    private const double IUacc = 0.025;

    public static void Calculate(PowerData powerData)
    {
        if (powerData.ChartPowerData.PpDataList.IList.Count == 0)
        {
            powerData.ChartPowerData.UmaxOfAllDataLists = 1000;
            powerData.ChartPowerData.PmaxOfAllDataLists = 1000;
            return;
        }

        CalculateAndLoadData(powerData.ChartPowerData);
    }
    private static void CalculateAndLoadData(ChartPower chartPowerData)
    {
        if (!CheckIfZeroExistsAtSameIndex(chartPowerData.PpDataList))
        {
            chartPowerData.PpDataList.IList.Add(0);
            chartPowerData.PpDataList.UList.Add(0);
            chartPowerData.PpDataList.PList.Add(0);
        }

        chartPowerData.PplusList = GetPplus(chartPowerData.PpDataList);
        chartPowerData.PminList = GetPmin(chartPowerData.PpDataList);
        chartPowerData.InterpolatedPDataList = GetInterpolatedPData(chartPowerData.PpDataList, true, InterpolationPair.IU);
        chartPowerData.InterpolatedPminDataList = GetInterpolatedPData(chartPowerData.PminList, false, InterpolationPair.PU);
        chartPowerData.InterpolatedPplusDataList = GetInterpolatedPData(chartPowerData.PplusList, false, InterpolationPair.PU);
        chartPowerData.UmaxOfAllDataLists = chartPowerData.PpDataList.UList.Max();
        chartPowerData.PmaxOfAllDataLists = chartPowerData.PpDataList.PList.Max();
    }

    private static MeasDataList GetPplus(MeasDataList ppList)
    {
        MeasDataList pPlus = new MeasDataList();

        foreach (double ulistItem in ppList.UList)
        {
            pPlus.UList.Add(ulistItem);
        }

        foreach (double plistItem in ppList.PList)
        {
            pPlus.PList.Add(plistItem * (1 + IUacc));
        }

        return pPlus;
    }

    private static MeasDataList GetPmin(MeasDataList ppList)
    {
        MeasDataList pMin = new MeasDataList();

        foreach (double ulistItem in ppList.UList)
        {
            pMin.UList.Add(ulistItem);
        }

        foreach (double plistItem in ppList.PList)
        {
            pMin.PList.Add(plistItem * (1 - IUacc));
        }

        return pMin;
    }

    private static MeasDataList GetInterpolatedPData(MeasDataList pData, bool isIListIncluded, InterpolationPair pair)
    {
        IInterpolation spline = Interpolation.CreateInterpolationModel(pData, pair, InterpolationType.Linear);



        double minU = pData.UList.Min();
        double maxU = pData.UList.Max();

        return Interpolation.CalculateInterpolatedPoints(minU, maxU, spline, isIListIncluded);
    }

    /// <summary>
    /// Checks if values are found for U and I -> power is irrelevant
    /// </summary>
    static bool CheckIfZeroExistsAtSameIndex(MeasDataList data)
    {
        // The loop stops at the shorter of the two lists, and P is never checked at all.
        for (int i = 0; i < data.UList.Count && i < data.IList.Count; i++)
        {
            if (data.UList[i] == 0 && data.IList[i] == 0)
            {
                return true;
            }
        }

        return false;
    }
}
