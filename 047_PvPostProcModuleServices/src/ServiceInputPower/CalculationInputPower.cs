/*
 * Rescales a measured current–voltage curve to the irradiance and module temperature held in an
 * InputPowerData, then works out power, the maximum power point and an efficiency figure at the
 * working voltage Uwp. Calculate stores its chart and power arguments in static fields, which
 * GetIpList and GetUpList read, so the fields are shared by all callers and each call replaces
 * them. Currents and voltages are corrected point by point, multiplied pairwise into powers and
 * written back as (U, I, P) tuples. The index nearest Uwp, found on the corrected voltages, drives
 * a linear interpolation in GetNmppt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Services.ServiceInputPower;

public static class CalculationInputPower
{
    private static ChartStcData _chartStcData;
    private static InputPowerData _inputPowerData;

    /// <summary>
    /// Added to the voltage correction term in every branch of GetUpList, scaled by the log of the
    /// irradiance ratio only when the irradiances differ.
    /// </summary>
    private static readonly double Aconstant = 0.06;
    
    public static void Calculate(
        InputStcData inputStcData, ChartStcData chartStcData, InputPowerData inputPowerData)
    {
        // These must be set before the helpers run, since GetIpList and GetUpList read them rather
        // than taking them as parameters.
        _chartStcData = chartStcData;
        _inputPowerData = inputPowerData;
        
        if (inputStcData == null) return;
        
        var iList = GetIpList(inputStcData);

        var uList = GetUpList(inputStcData);
        
        var pList = GetPower(iList, uList);

        var upIndex = GetUpIndex(uList, inputPowerData.Uwp);

        // Appends to the existing list rather than replacing it, one (U, I, P) tuple per corrected
        // point.
        for (var i = 0; i < iList.Count; i++) _inputPowerData.PpDataList.Add((uList[i], iList[i], pList[i]));

        _inputPowerData.Umpp = GetUmpp(uList, pList);
        
        _inputPowerData.Pmpp = pList.Max();
        
        _inputPowerData.Nmppt = GetNmppt(iList, uList, pList, upIndex, _inputPowerData.Uwp);
    }

    /// <summary>
    /// Each measured current is scaled by a temperature factor and by the irradiance ratio; e.g.
    /// with equal temperatures, 5 A measured at 1000 reference and 800 target becomes 5 * 800 /
    /// 1000 = 4 A.
    /// </summary>
    private static List<double> GetIpList(InputStcData inputStcData)
    {
        var measIpList = inputStcData.MeasDataList.Select(a => a.Item2);
        
        var ipList = new List<double>();
        
        foreach (var item in measIpList)
            ipList.Add(
                item 
                * (1 +  inputStcData.AlfaAbsCalculation * (_inputPowerData.ModuleTemp - inputStcData.ModuleTempCalculation) / (1000 * inputStcData.Isc)) 
                * _inputPowerData.Irradiance 
                / inputStcData.IrradianceCalculation
            );   
        
        return ipList;
    }

    /// <summary>
    /// One of four formulas is chosen by whether RsCalculation is NaN and whether target and
    /// reference irradiance are equal; the equal-irradiance branches add Aconstant without the log
    /// factor, and the non-NaN branches also subtract NumberOfModules * Rs * (chart current -
    /// measured current).
    /// </summary>
    private static List<double> GetUpList(InputStcData inputStcData)
    {
        var upList = new List<double>();
        
        var iMeasList = inputStcData.MeasDataList.Select(a => a.Item2).ToList();
        
        var uMeasList = inputStcData.MeasDataList.Select(a => a.Item1).ToList();

        // iStcList
        var iChartStcList = _chartStcData.StcDataList.Select(points => points.Item2).ToList();

        if (double.IsNaN(inputStcData.RsCalculation)
        && (_inputPowerData.Irradiance - inputStcData.Irradiance != 0))
            foreach (var t in uMeasList)
                upList.Add(
                    t + inputStcData.UocMeas * ((inputStcData.BetaAbs 
                                                 / inputStcData.Uoc) 
                                                * (_inputPowerData.ModuleTemp - inputStcData.ModuleTemp) 
                                                + Aconstant 
                                                * Math.Log(_inputPowerData.Irradiance / inputStcData.Irradiance))
                );
        else if(double.IsNaN(inputStcData.RsCalculation)
                && (_inputPowerData.Irradiance - inputStcData.Irradiance == 0))
            foreach (var t in uMeasList)
                upList.Add(
                    t + inputStcData.UocMeas * ((inputStcData.BetaAbs 
                                                 / inputStcData.Uoc) 
                                                * (_inputPowerData.ModuleTemp - inputStcData.ModuleTemp) 
                                                + Aconstant)
                );
        else if (!double.IsNaN(inputStcData.RsCalculation) 
                 && (_inputPowerData.Irradiance - inputStcData.Irradiance == 0))
            for (var i = 0; i < uMeasList.Count; i++)
                upList.Add(
                    uMeasList[i] + inputStcData.UocMeas * ((inputStcData.BetaAbs 
                                                            / inputStcData.Uoc) 
                                                           * (_inputPowerData.ModuleTemp - inputStcData.ModuleTemp) 
                                                           + Aconstant)
                                 - inputStcData.NumberOfModules 
                                 * inputStcData.RsCalculation 
                                 * (iChartStcList[i] - iMeasList[i])
                );
        else
            for (var i = 0; i < uMeasList.Count; i++)
                upList.Add(
                    uMeasList[i] + inputStcData.UocMeas * ((inputStcData.BetaAbs 
                                                            / inputStcData.Uoc) 
                                                           * (_inputPowerData.ModuleTemp - inputStcData.ModuleTemp) 
                                                           + Aconstant 
                                                           * Math.Log(_inputPowerData.Irradiance / inputStcData.Irradiance))
                                 - inputStcData.NumberOfModules 
                                 * inputStcData.RsCalculation 
                                 * (iChartStcList[i] - iMeasList[i])
                );
        return upList;
    }

    private static List<double> GetPower(List<double> iList, List<double> uList)
    {
        var pList = new List<double>();

        // Zip stops at the shorter list, so the power list is only as long as the shorter input.
        foreach (var (current, voltage) in iList.Zip(uList, (current, voltage) 
                     => (current, voltage)))
        {
            var i = current;
            var u = voltage;
            pList.Add(i * u);
        }
        
        return pList;
    }

    private static double GetUmpp(List<double> upList, List<double> ppList)
    {
        // Aggregate keeps b on ties, so the last of several equal maxima supplies the voltage.
        var maxIndex = !ppList.Any()
            ? -1
            : ppList.Select((value, index) => new { Value = value, Index = index })
                .Aggregate((a, b) => (a.Value > b.Value) ? a : b)
                .Index;
        
        return upList[maxIndex];
    }

    private static int GetUpIndex(List<double> upList, double uwp)
    {
        // On equal distances the later value wins; IndexOf then returns the first position holding
        // that value.
        var closest = upList.Aggregate(
            (x, y) => (Math.Abs(x - uwp) < Math.Abs(y - uwp) ? x : y));
        
        var index = upList.IndexOf(closest);
        
        // Index 0 is moved to 1 so GetNmppt can always read the point at upIndex - 1.
        return index == 0 ? 1 : index;
    }

    private static double GetNmppt(List<double> ipList, List<double> upList, List<double> ppList, int upIndex, double uwp)
    {
        // Slope of the line through points upIndex - 1 and upIndex; e.g. (30 V, 5 A) and (32 V, 4
        // A) give (5 - 4) / (30 - 32) = -0.5.
        var tanAlpha = (ipList[upIndex - 1] - ipList[upIndex]) 
                       /(upList[upIndex - 1] - upList[upIndex]);
        
        // Continuing the example with uwp 31: 4 + -0.5 * (31 - 32) = 4.5 A, so power at Uwp is
        // 139.5 W.
        var itmp = ipList[upIndex] + tanAlpha * (uwp - upList[upIndex]);
        
        var tmp = uwp * itmp;
        
        // Power at Uwp as a percentage of the curve maximum; 139.5 W against 150 W gives 93.
        return 100 * tmp / ppList.Max();
    }
}
