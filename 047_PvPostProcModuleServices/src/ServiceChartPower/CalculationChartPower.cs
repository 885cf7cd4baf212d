/*
 * Turns the input power points into chart series. It takes the first and third values of each
 * point as voltage and power, adds the origin, and builds upper and lower bands 2.5% above and
 * below the power. It then interpolates the raw points and both bands linearly and stores the
 * voltage and power maxima. Every result goes into the ChartPowerData passed to Calculate, which
 * is held with the input in static fields that each call overwrites.
 */
using MathNet.Numerics.Interpolation;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Services.MathSupport;

namespace PvPostProcModule.Services.ServiceChartPower;

public static class CalculationChartPower
{
    /// <summary>
    /// Set by Calculate and read by the private helpers, so those helpers work only after Calculate
    /// has stored both objects.
    /// </summary>
    private static InputPowerData _inputPowerData;
    private static ChartPowerData _chartPowerData;
    /// <summary>
    /// Relative band width: 0.025 widens each power value by 2.5% each way, so 200 gives 205 above
    /// and 195 below.
    /// </summary>
    private static readonly double IUacc = 0.025;

    public static void Calculate(InputPowerData inputPowerData,
        ChartPowerData chartPowerData)
    {
        _inputPowerData = inputPowerData;
        _chartPowerData = chartPowerData;

        var upPpList = _inputPowerData.PpDataList
            .Select(point => (point.Item1, point.Item3))
            .ToList();

        // With no points there is nothing to interpolate, so 1000 is stored as both maxima and the
        // series are left as they were.
        if (upPpList.Count == 0)
        {
            _chartPowerData.UmaxOfAllDataLists = 1000;
            _chartPowerData.PmaxOfAllDataLists = 1000;

            return;
        }

        CalculateAndLoadData(upPpList);
    }

    private static void CalculateAndLoadData(List<(double uBat, double PInt)> upPpList)
    {
        // Tuple equality keeps the origin from being added twice. The origin goes only into this
        // local copy, not into PpDataList, and it makes both maxima at least 0.
        if (!upPpList.Contains((0, 0)))
            upPpList.Add((0, 0));

        var uList = upPpList.Select(point => point.uBat).ToList();
        var ppList = upPpList.Select(point => point.PInt).ToList();

        _chartPowerData.PplusList = GetPplus(upPpList);
        _chartPowerData.PminList = GetPmin(upPpList);
        // Interpolates the original three-value points without the added origin, while the bands
        // below come from the two-value list that includes it.
        _chartPowerData.InterpolatedPDataList =
            GetInterpolatedPData(_inputPowerData.PpDataList);
        _chartPowerData.InterpolatedPminDataList =
            GetInterpolatedPData(_chartPowerData.PminList);
        _chartPowerData.InterpolatedPplusDataList =
            GetInterpolatedPData(_chartPowerData.PplusList);
        _chartPowerData.UmaxOfAllDataLists = uList.Max();
        _chartPowerData.PmaxOfAllDataLists = ppList.Max();
    }

    private static
        List<(double uBat, double PInt)> GetPplus(List<(double uBat, double PInt)>
            ppList)
    {
        var ppPlusList = new List<(double uBat, double PInt)>();
        foreach (var point in ppList) ppPlusList.Add((point.uBat,
            point.PInt * (1 + IUacc)));

        return ppPlusList;
    }

    private static
        List<(double uBat, double PInt)> GetPmin(List<(double uBat, double PInt)>
            ppList)
    {
        var ppMinList = new List<(double uBat, double PInt)>();

        foreach (var point in ppList) ppMinList.Add((point.uBat,
            point.PInt * (1 - IUacc)));
        return ppMinList;
    }
    /// <summary>
    /// Three-value overload: the voltage range handed to the interpolation runs from the smallest
    /// to the largest uBat in the input.
    /// </summary>
    private static
        List<(double uBat, double PInt, double iBat)>
        GetInterpolatedPData(
            List<(double uBat, double PInt, double iBat)> pData)
    {
        var interpolationModel = Interpolation.CreateInterpolationModel(pData,
            Interpolation.InterpolationType.Linear);
        var uList = pData.Select(point => point.uBat).ToList();
        var minU = uList.Min();
        var maxU = uList.Max();
        return Interpolation.CalculateInterpolatedPoints(
            minU, maxU, interpolationModel);
    }

    /// <summary>
    /// Two-value overload, used for both bands; it differs from the one above only in calling
    /// CalculateInterpolatedPointsUP.
    /// </summary>
    private static
        List<(double uBat, double PInt)> GetInterpolatedPData(
            List<(double uBat, double PInt)> pData)
    {
        IInterpolation interpolationModel = Interpolation.CreateInterpolationModel(pData,
            Interpolation.InterpolationType.Linear);
        var uList = pData.Select(point => point.uBat).ToList();
        var minU = uList.Min();
        var maxU = uList.Max();
        return Interpolation.CalculateInterpolatedPointsUP(
            minU, maxU, interpolationModel);
    }
}
