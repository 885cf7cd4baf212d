/*
 * Translates a measured I-U curve to a panel's measuring conditions, then derives its maximum
 * power point and a normalized power at a working voltage. Calculate is the entry point. It fills
 * the chart's current list, then its voltage list, then multiplies them into a power list. Only
 * after that does it read the lists for the index nearest Uwp, Umpp, Pmpp and Nmppt, writing the
 * results into the panel's MeasurementData. Currents are scaled by temperature and irradiance
 * factors. Voltages take a temperature offset plus one of four corrections, chosen by whether Rs
 * is NaN and whether the two irradiances match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using PvPostProcModule.Models.PadfxDataModels.Panel;
using MathNet.Numerics.LinearAlgebra;
using MathNet.Numerics.LinearAlgebra.Double;

using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;



namespace PvPostProcModule.Services.ServicePower
{
    public static class CalculationPower
    {
        /// <summary>
        /// A fixed 0.06 term added to the relative temperature coefficient in both voltage offset
        /// methods.
        /// </summary>
        private static readonly double Aconstant = 0.06;

        public static void Calculate(PowerData powerData) {

            var powerPanel = powerData.Panel;
            var powerStc = powerData.StcData;
            var powerChartData = powerData.ChartPowerData;

            powerChartData.PpDataList.IList = GetIpList(powerStc, powerPanel);
            powerChartData.PpDataList.UList = GetUpList(powerStc, powerPanel);
            powerChartData.PpDataList.PList = GetPower(powerChartData.PpDataList);

            // The nearest-index search runs on the translated voltages, and GetNmppt interpolates
            // between that index and the one before it.
            var upIndex = GetUpIndex(powerChartData.PpDataList.UList, powerPanel.MeasurementData.Uwp);

            powerPanel.MeasurementData.Umpp = GetUmpp(powerChartData.PpDataList);
            powerPanel.MeasurementData.Pmpp = powerChartData.PpDataList.PList.Max();
            powerPanel.MeasurementData.Nmppt = GetNmppt(powerChartData.PpDataList, upIndex, powerPanel.MeasurementData.Uwp);
        }
    
        private static List<double> GetIpList(StcData inputStcData, PvPostProcModule.Models.PadfxDataModels.Panel.Panel panelData)
        {
            List<double> IList = new List<double>();
            foreach (var iMeas in inputStcData.IuCurveData.MeasurementData.MeasDataList.IList)
            {
                // The factor depends only on inputStcData, so every current gets the same value;
                // e.g. AlfaAbs 5, ΔT 10 and Isc 10 give 1 + 50/10000 = 1.005.
                var temperatureAdjustment = CalculateTemperatureAdjustment( inputStcData);
                // Ratio of panel irradiance to the used reference, e.g. 800 / 1000 = 0.8 scales
                // every current by 0.8.
                var irradianceAdjustment = panelData.MeasurementData.Irradiance / inputStcData.UsedValues.Irradiance;
                var iStc = iMeas * temperatureAdjustment * irradianceAdjustment;
                IList.Add(iStc);
            }
            return IList;
        }
 
        private static double CalculateTemperatureAdjustment(StcData inputStcData)
        {
            var dTMod = inputStcData.IuCurveData.MeasurementData.ModuleTemp - inputStcData.UsedValues.ModuleTemp;

            // A missing Isc rating turns every translated current into NaN.
            if (inputStcData.IuCurveData.PvModule.Isc.Value == null) return double.NaN;

            return (double)(1 + inputStcData.UsedValues.AlfaAbs * dTMod / (1000 * inputStcData.IuCurveData.PvModule.Isc.Value));
        }
    
        private static List<double> GetUpList(StcData stcData, PvPostProcModule.Models.PadfxDataModels.Panel.Panel panelData)
        {
            List<double> UpList = new List<double>();

            
            var iListTemp = stcData.IuCurveData.MeasurementData.MeasDataList.IList;
            
            var uList = stcData.IuCurveData.MeasurementData.MeasDataList.UList;
            
            // Holds the STC chart's current values, which are paired index by index with the
            // measured currents for the Rs corrections.
            var pList = stcData.ChartStc.StcDataList.IList;
            
            var isNanRs = double.IsNaN(stcData.UsedValues.Rs);
            
            // Comparing against double.Epsilon means the irradiances must be exactly equal to
            // count as matching.
            var doIrradiancesMatch = Math.Abs(panelData.MeasurementData.Irradiance - stcData.IuCurveData.MeasurementData.Irradiance)< double.Epsilon;
            
            
            for(int i = 0; i < uList.Count; i++)
            {
                var upTemp = CalculateVoltageAdjustment(stcData, panelData, uList[i]);


                if (isNanRs && !doIrradiancesMatch) // Rs is NaN and the irradiances are NOT equal
                {
                    UpList.Add(upTemp);
                    continue;
                }
                
                if (isNanRs && doIrradiancesMatch) // Rs is NaN and the irradiances are equal
                {
                    // Both methods add the same UocM offset, so this branch leaves the measured
                    // voltage itself.
                    UpList.Add(upTemp - CalculateSimplifiedVoltageAdjustment(stcData, panelData));
                    continue;
                }
                
                if (!isNanRs && doIrradiancesMatch) // Rs is not NaN and the irradiances are equal
                {
                    // With equal irradiances, only the series-resistance drop is removed: modules
                    // × Rs × (STC current − measured current).
                    var resistanceAdjustment = CalculateResistanceAdjustment(stcData, pList[i], iListTemp[i]);
                    UpList.Add(upTemp - resistanceAdjustment);
                    continue;
                }
                
                // Rs is not NaN and the irradiances are NOT equal)
                var irradianceAdjustment = CalculateIrradianceAdjustment(stcData, panelData, pList[i], iListTemp[i]);
                UpList.Add(upTemp - irradianceAdjustment);
                
            }
            
            return UpList;
        }

        private static double CalculateVoltageAdjustment(StcData stcData, PvPostProcModule.Models.PadfxDataModels.Panel.Panel panelData, double umeas)
        {
            var dTMod = panelData.MeasurementData.ModuleTemp - stcData.IuCurveData.MeasurementData.ModuleTemp;
            
            // Nullable division: a missing VoltageCoefficient or Voc makes alpha null, and the
            // method returns NaN.
            var alpha = stcData.IuCurveData.PvModule.VoltageCoefficient.Value / stcData.IuCurveData.PvModule.Voc.Value;
            
            if (alpha == null) return double.NaN;

            // Shifts the measured voltage by UocM × (alpha · ΔT + 0.06).
            return (double)(umeas + stcData.IuCurveData.MeasurementData.UocM * (alpha * dTMod + Aconstant));

        }

        private static double CalculateSimplifiedVoltageAdjustment(StcData stcData, PvPostProcModule.Models.PadfxDataModels.Panel.Panel panelData)
        {
            var dTMod = panelData.MeasurementData.ModuleTemp - stcData.IuCurveData.MeasurementData.ModuleTemp;
            
            var alpha = stcData.IuCurveData.PvModule.VoltageCoefficient.Value/stcData.IuCurveData.PvModule.Voc.Value;
            
            if(alpha == null) return double.NaN;

            return (double)(stcData.IuCurveData.MeasurementData.UocM * (alpha * dTMod + Aconstant));

        }

        private static double CalculateIrradianceAdjustment(StcData stcData, PvPostProcModule.Models.PadfxDataModels.Panel.Panel panelData, double imeasStc, double imeas)
        {

            // Logarithmic irradiance ratio: 1000 against 500 gives ln 2 ≈ 0.693, and an equal pair
            // gives 0.
            var alpha = Math.Log(panelData.MeasurementData.Irradiance / stcData.IuCurveData.MeasurementData.Irradiance);
        
            double? uOCAlpha = stcData.IuCurveData.MeasurementData.UocM * (stcData.UsedValues.BetaAbs / stcData.IuCurveData.PvModule.Voc.Value) * alpha;
            // The same series-resistance term as CalculateResistanceAdjustment, added on top of
            // the logarithmic voltage shift.
            var v1 = stcData.UsedValues.NumberOfModules * stcData.UsedValues.Rs * (imeasStc - imeas);

            if (uOCAlpha == null) return double.NaN;

            return (double)(uOCAlpha + v1);
        }


        /**
         * The function returns the power that is created from the IuCurveData
         */
        private static List<double> GetPower(MeasDataList measDataList)
        {
            // Pairs each current with the voltage at the same index, so UList must be at least as
            // long as IList.
            return measDataList.IList.Select((t, i) => t * measDataList.UList[i]).ToList();
        }

        /**
         * The function takes in the parameters and calculates the resistance difference needed for processing.
         */
        private static double CalculateResistanceAdjustment(StcData stcData, double imeasStc, double imeas)
        {
            return stcData.UsedValues.NumberOfModules * stcData.UsedValues.Rs * (imeasStc - imeas);
        }
        
        /**
         * The function serches for the voltage that correponds to the highest p in MeasDataList.
         * This value represents the voltage at the maximum power point.
         */
        private static double GetUmpp(MeasDataList measDataList)
        {
            // Aggregate keeps b when values are equal, so among equal maxima the last index wins.
            var maxIndex = !measDataList.PList.Any()
                ? -1
                : measDataList.PList.Select((value, index) => new { Value = value, Index = index }).Aggregate((a, b) => (a.Value > b.Value) ? a : b).Index;
            return measDataList.UList[maxIndex];
        }
        
        /**
         * The function returns the index of u in upList so that u is closest to uwp.
         */
        private static int GetUpIndex(List<double> upList, double uwp)
        {
               // The strict comparison keeps the later element when distances are equal; IndexOf
               // then returns the first position holding that voltage.
               double closest = upList.Aggregate((x, y) => Math.Abs(x - uwp) < Math.Abs(y - uwp) ? x : y);
                int upIndex = upList.IndexOf(closest);
                // Index 0 is moved to 1 so that GetNmppt can always read the point before it.
                if (upIndex == 0) upIndex = 1;
                return upIndex;
        }
        
        /**
         * The function returns the normalized evdelix value. 
         */
        private static double GetNmppt(MeasDataList measDataList, int upIndex, double uwp)
        {
            // Interpolates the current linearly at Uwp. Points (30 V, 8.2 A) and (32 V, 7.8 A)
            // give m = -0.2, and at a Uwp of 31 V, ip = 8.0 A and pp = 248 W. Against a maximum of
            // 250 W the result is 99.2.
            var m = (measDataList.IList[upIndex - 1] - measDataList.IList[upIndex]) / (measDataList.UList[upIndex - 1] - measDataList.UList[upIndex]);
            var ip = measDataList.IList[upIndex] + m * (uwp - measDataList.UList[upIndex]);
            var pp = uwp * ip;
            var resNmppt = 100 * pp / measDataList.PList.Max();
            return resNmppt;
        }
    }
}
