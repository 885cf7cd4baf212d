/*
 * Tests the PV post-processing chain on a synthetic 10-module string curve. Measurement fills
 * StcData with the datasheet from Modules.Create, the measuring conditions and 50 curve points.
 * CalculationStc then fills UsedValues and the derived measurement values, and CalculationChartStc
 * draws the STC and datasheet curves from them. ManageCriterionService compares the result with
 * the datasheet. CalculationPower and CalculationChartPower carry it over to a panel's irradiance
 * and temperature. The expected numbers in the comments are traced by hand from these inputs.
 */
using PvPostProcModule.Models.PadfxDataModels.Panel;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Services.ServiceCriterion;
using PvPostProcModule.Services.ServicePower;
using PvPostProcModule.Services.ServiceStc;
using Xunit;

namespace Pv.Tests
{
    public class PostProcTests
    {
        /// <summary>
        /// A string of 10 modules measured at 800 W/m² front, 100 W/m² back and 45 °C (+2 °C cell correction):
        /// 50 points of I = 7.84·(1 − e^((U − 380)/19)) from 0 V to 380 V.
        /// </summary>
        private static StcData Measurement(double? userRs = 0.3)
        {
            var stcData = new StcData();
            var curve = stcData.IuCurveData;
            curve.PvModule = Modules.Create();
            curve.MeasurementConditions.NumberOfModules = 10;
            curve.MeasurementConditions.NumberOfStrings = 1;
            curve.MeasurementConditions.TCellCorrection = 2;
            var data = curve.MeasurementData;
            data.Irradiance = 870;
            data.IrradianceFront = 800;
            data.IrradianceBack = 100;
            data.ModuleTemp = 45;
            data.UocM = 380;
            data.IscM = 7.84;
            data.UmppM = 310;
            data.ImppM = 7.74;
            data.PmppM = 2400;
            for (var i = 0; i < 50; i++)
            {
                // The 50 points run from 0 V at i = 0 to exactly 380 V at i = 49, in steps of
                // 380/49 V.
                var u = 380.0 * i / 49;
                // At 380 V the exponent is 0, so the current is 0 (the open-circuit point). At 0 V
                // e^−20 is negligible, so the current is 7.84 A.
                var current = Math.Round(7.84 * (1 - Math.Exp((u - 380) / 19)), 4);
                data.MeasDataList.UList.Add(u);
                data.MeasDataList.IList.Add(current);
                data.MeasDataList.PList.Add(u * current);
            }
            // A null userRs leaves Rs to the curve fit, or to the datasheet when there is no fit.
            stcData.StcInputs.Rs = userRs;
            return stcData;
        }

        private static StcData CalculatedStc(double? userRs = 0.3)
        {
            var stcData = Measurement(userRs);
            // The chart step reads what the STC step wrote, so the two must run in this order.
            CalculationStc.Calculate(stcData);
            CalculationChartStc.Calculate(stcData);
            return stcData;
        }

        [Fact]
        public void Stc_conversion_sets_used_values_rs_and_fill_factor()
        {
            var stcData = Measurement();

            CalculationStc.Calculate(stcData);

            var used = stcData.UsedValues;
            // G = 800 + 0.7·100; T = 45 + 2; α = 0.005 A/°C · 1000; the entered Rs wins over the datasheet's 0.35.
            Assert.Equal((870.0, 47.0, 5.0, -0.12, 0.7, 0.3, 10, 1),
                (used.Irradiance, used.ModuleTemp, used.AlfaAbs, used.BetaAbs, used.Bf, used.Rs, used.NumberOfModules, used.NumberOfStrings));
            // FF = 2400 / (380·7.84)
            Assert.Equal(0.805585392, stcData.IuCurveData.MeasurementData.Ff, 9);
            // 380 V over 10 modules gives 38 V per module.
            Assert.Equal(38.0, stcData.IuCurveData.MeasurementData.UocMPerModule, 9);
        }

        [Fact]
        public void Rs_falls_back_to_the_datasheet_when_the_curve_gives_no_fit()
        {
            // Only the open-circuit point lies below Imax/3: no trendline, R² = 0.
            var stcData = Measurement(userRs: null);

            CalculationStc.Calculate(stcData);

            Assert.Equal(0, stcData.IuCurveData.MeasurementData.Correlation);
            // With no fit the measured Rs is NaN rather than 0, which is why the datasheet value
            // is used.
            Assert.True(double.IsNaN(stcData.IuCurveData.MeasurementData.RsM));
            Assert.Equal(0.35, stcData.UsedValues.Rs);
        }

        [Fact]
        public void Stc_and_nominal_curves_are_drawn_with_their_mpps()
        {
            var chart = CalculatedStc().ChartStc;

            // Istc = 7.84·(1 + 5·(25 − 47)/(1000·9.8))·1000/870 = 7.752/0.87 = 8.910345 A
            // Ustc(0 V) = 0 + 380·(0.06·ln(1000/870) + (25 − 47)·(−0.12)/40) − 10·0.3·(8.910345 − 7.84) = 25.0441 V
            // (index 0 is the 0 V point put in front of the converted curve)
            Assert.Equal(8.910345, chart.StcDataList.IList[1], 6);
            Assert.Equal(25.0441, chart.StcDataList.UList[1], 4);
            // Point 0 repeats the current of point 1; it is rounded here because it is compared as
            // a tuple, not with a precision.
            Assert.Equal((0.0, 8.910345), (chart.StcDataList.UList[0], Math.Round(chart.StcDataList.IList[0], 6)));
            // Ustc at open circuit = 380·(1 + 0.0083557 + 0.066) = 408.2552 V, the largest of all curves.
            Assert.Equal(408.2552, chart.StcDataList.UList.Last(), 4);
            Assert.Equal(408.2552, chart.UmaxOfAllDataLists, 4);
            // The one-diode datasheet curve ends at 10·Voc and passes through the datasheet MPP (10·32.5 V, 9.23 A).
            Assert.Equal(400.0, chart.InterpolatedNomDataList.UList.Max(), 6);
            // The datasheet MPP is compared with tolerances of 1.5 V and 0.1 A.
            Assert.Equal(325.0, chart.NomPoint.X, 1.5);
            Assert.Equal(9.23, chart.NomPoint.Y, 0.1);
            // StcPoint must be the curve sample with the highest power; IndexOf picks the first
            // one if two are equal.
            var stcMpp = chart.StcDataList.PList.IndexOf(chart.StcDataList.PList.Max());
            Assert.Equal((chart.StcDataList.UList[stcMpp], chart.StcDataList.IList[stcMpp]), chart.StcPoint);
            // The interpolated STC curve has 1000 points, against the 51 converted ones.
            Assert.Equal(1000, chart.InterpolatedStcDataList.UList.Count);
        }

        [Fact]
        public void Criterion_marks_each_value_against_the_two_pass_limits()
        {
            var stcData = CalculatedStc();

            // Both deviations lie inside ±10 % but outside ±2 %. This matches green in the first
            // condition and red in the second, with the arrow pointing the way of the deviation.
            var criterion = new ManageCriterionService().GetCriterionData(stcData, 10, 2);

            // Uoc: 100·(408.2552 − 10·40)/400 = +2.0638 % ; Isc: 100·(8.910345 − 9.8)/9.8 = −9.0781 %
            Assert.Equal(2.0638, criterion.Uoc.Deviation, 4);
            Assert.Equal(-9.0781, criterion.Isc.Deviation, 4);
            // Per module: 408.2552 V / 10 = 40.82552 V.
            Assert.Equal(40.82552, criterion.Uoc.CalculatedValues.SingleElement, 5);
            var uoc = criterion.Uoc.PassCondition;
            var isc = criterion.Isc.PassCondition;
            Assert.Equal(("LawnGreen", "•", "Red", "▲"), (uoc.FirstPassCondition.Color, uoc.FirstPassCondition.Sign, uoc.SecondPassCondition.Color, uoc.SecondPassCondition.Sign));
            Assert.Equal(("LawnGreen", "•", "Red", "▼"), (isc.FirstPassCondition.Color, isc.FirstPassCondition.Sign, isc.SecondPassCondition.Color, isc.SecondPassCondition.Sign));
            // FF of the datasheet = 300/(40·9.8)
            Assert.Equal(76.5306, criterion.FfManufacturer, 4);
        }

        [Fact]
        public void Criterion_without_a_datasheet_power_leaves_power_and_fill_factor_empty()
        {
            var stcData = CalculatedStc();
            stcData.IuCurveData.PvModule.NominalPower.Value = null;

            // Removing the nominal power leaves the Uoc criterion unchanged, as the last assertion
            // shows.
            var criterion = new ManageCriterionService().GetCriterionData(stcData, 10, 5);

            Assert.Equal(0, criterion.Pmpp.ManufacturerData.AllElements);
            Assert.Equal(0, criterion.FfManufacturer);
            Assert.Equal(2.0638, criterion.Uoc.Deviation, 4);
        }

        private static PowerData PanelMeasurement(StcData stcData, double irradiance, double uwp)
        {
            return new PowerData
            {
                StcData = stcData,
                Panel = new Panel { MeasurementData = new MeasurementDataPanel { Irradiance = irradiance, ModuleTemp = 50, Uwp = uwp } }
            };
        }

        [Fact]
        public void Power_at_panel_conditions_gives_mpp_nmppt_and_the_band()
        {
            // 900 W/m² against the measured 870 W/m²; the working voltage Uwp is 300 V.
            var powerData = PanelMeasurement(CalculatedStc(), 900, 300);

            CalculationPower.Calculate(powerData);
            CalculationChartPower.Calculate(powerData);

            var curve = powerData.ChartPowerData.PpDataList;
            var panel = powerData.Panel.MeasurementData;
            // Ip = 7.84·(1 + 5·(45 − 47)/(1000·9.8))·900/870 = 8.102069 A
            Assert.Equal(8.102069, curve.IList[0], 6);
            Assert.Equal(curve.PList.Max(), panel.Pmpp);
            Assert.Equal(curve.UList[curve.PList.IndexOf(panel.Pmpp)], panel.Umpp);
            // At 300 V, below the MPP voltage, the panel gives part of its MPP power.
            Assert.InRange(panel.Nmppt, 50, 100);
            var chart = powerData.ChartPowerData;
            // The band is ±2.5 % of the panel MPP power.
            Assert.Equal(panel.Pmpp * 1.025, chart.PplusList.PList.Max(), 9);
            Assert.Equal(panel.Pmpp * 0.975, chart.PminList.PList.Max(), 9);
            Assert.Equal(1000, chart.InterpolatedPDataList.IList.Count);
            Assert.Equal(1000, chart.InterpolatedPplusDataList.PList.Count);
            // The interpolated Pplus band is filled in P only; its current list stays empty.
            Assert.Empty(chart.InterpolatedPplusDataList.IList);

            // At the MPP voltage the panel works at 100 %.
            panel.Uwp = panel.Umpp;
            // Only the power step is run again, because Nmppt is computed there from Uwp.
            CalculationPower.Calculate(powerData);
            Assert.Equal(100, panel.Nmppt, 9);
        }

        [Fact]
        public void Without_rs_at_equal_irradiance_the_panel_curve_keeps_the_measured_voltages()
        {
            var stcData = CalculatedStc();
            // Rs = NaN means no series-resistance correction is applied.
            stcData.UsedValues.Rs = double.NaN;
            // 870 W/m² is also the measured irradiance, so there is no irradiance change that
            // would move the voltages.
            var powerData = PanelMeasurement(stcData, 870, 300);

            CalculationPower.Calculate(powerData);

            var measured = stcData.IuCurveData.MeasurementData.MeasDataList.UList;
            // Zip pairs the points by index and stops at the shorter list.
            Assert.All(powerData.ChartPowerData.PpDataList.UList.Zip(measured), pair => Assert.Equal(pair.Second, pair.First, 9));
        }
    }
}
