/*
 * Converts a measured I-U curve of a PV array to standard test conditions and builds a nominal
 * model curve from the module's datasheet values. Results, maximum power points and chart axis
 * maxima are written into the ChartStc part of the passed data. Calculate stores its argument in a
 * static field that the other methods read and write, then runs one fixed pipeline. It fits the
 * model parameters Anom, Bnom and RsNom, corrects measured currents and then voltages, and builds
 * the nominal curve from the corrected point count. It then interpolates each curve linearly and
 * finally takes the axis maxima over the interpolated lists, with empty lists counting as zero.
 */
using MathNet.Numerics;
using MathNet.Numerics.Interpolation;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.StcModels;
using Serilog;
using System;
using System.Collections.Generic;
using System.Linq;
using static PvPostProcModule.Services.MathSupport.Interpolation;

namespace PvPostProcModule.Services.ServiceStc
{
    public class CalculationChartStc
    {
        /// <summary>
        /// Set by Calculate and read by every other method; each call replaces it, so the helpers
        /// always work on the data of the latest call.
        /// </summary>
        private static StcData _stcData;
        private const double _Rcab = 0.0;
        private const double _Urev = 0.0;
        /// <summary>
        /// Reference temperature and irradiance of standard test conditions, used as the targets of
        /// the current and voltage corrections.
        /// </summary>
        private const double _Tstc = 25.0;
        private const double _Gstc = 1000.0;
        /// <summary>
        /// Coefficient on ln(1000/Irradiance) in the voltage correction.
        /// </summary>
        private const double _Aconstant = 0.06;
        /// <summary>
        /// How close a nominal current must be to NumberOfStrings·Isc to be treated as the
        /// short-circuit point.
        /// </summary>
        private const double Tolerance = 0.00001;

        /// <summary>
        /// Results are written into stcData.ChartStc rather than returned.
        /// </summary>
        public static void Calculate(StcData stcData)
        {
            _stcData = stcData;
            CalculateAndLoadData();

        }

        private static void CalculateAndLoadData()
        {
            // Anom is NaN when Isc, Impp, Voc or Vmpp is missing; NaN then flows on through Bnom
            // and RsNom instead of stopping the calculation.
            double Anom = Math.Exp(GetLnAnom());
            if (_stcData.IuCurveData.PvModule.Isc.Value != null)
            {
                // Bnom makes the model voltage at zero current equal Voc: Voc = Bnom·ln(Isc/Anom).
                // Continuing the GetLnAnom example, ln(10/Anom) ≈ 2.30 + 8.86 = 11.16, so Bnom ≈
                // 40/11.16 ≈ 3.58. Bnom is null only when Voc is null; a NaN Anom gives NaN, not
                // null, and the branch still runs.
                double? Bnom = _stcData.IuCurveData.PvModule.Voc.Value / Math.Log((double)(_stcData.IuCurveData.PvModule.Isc.Value / Anom));
                if (Bnom != null)
                {
                    double RsNom = GetRsNom((double)Bnom, Anom);
                    // Interpolation needs at least two points; the check uses the current list.
                    if (_stcData.IuCurveData.MeasurementData.MeasDataList.IList.Count > 1)
                    {
                        _stcData.ChartStc.InterpolatedMeasDataList = GetInterpolatedMeasData(_stcData.IuCurveData.MeasurementData.MeasDataList);
                    }
                    // The STC list is replaced on every pass through this branch, even with an
                    // empty list, and the nominal curve below is sized from its count.
                    _stcData.ChartStc.StcDataList = GetStcData(_stcData.IuCurveData.MeasurementData.MeasDataList.UList, _stcData.IuCurveData.MeasurementData.MeasDataList.IList);
                    if (_stcData.ChartStc.StcDataList.IList.Count > 1)
                    {
                        _stcData.ChartStc.InterpolatedStcDataList = GetInterpolatedMeasData(_stcData.ChartStc.StcDataList);
                        _stcData.ChartStc.StcPoint = GetStcPoint(_stcData.ChartStc.StcDataList);
                    }
                    var nomData = GetNomData(
                        _stcData.ChartStc.StcDataList.IList,
                        Anom,
                        (double)Bnom,
                        RsNom
                    );

                    if (nomData.IList.Count > 1)
                    {
                        _stcData.ChartStc.InterpolatedNomDataList = GetInterpolatedMeasData(nomData);
                        _stcData.ChartStc.NomPoint = GetNomPoint(nomData);
                    }
                }
            }

            // Runs whether or not Isc and Bnom were available, over whatever the three
            // interpolated lists hold at this point.
            _stcData.ChartStc.UmaxOfAllDataLists = GetUmaxOfAllDataSets();
            _stcData.ChartStc.ImaxOfAllDataLists = GetImaxOfAllDataSets();
            _stcData.ChartStc.PmaxOfAllDataLists = GetPmaxOfAllDataSets();
        }

        /// <summary>
        /// Largest voltage across the three interpolated curves, ignoring NaN; maxima 41.2 and 40.5
        /// with an empty nominal list give 41.2. The current and power variants below follow the
        /// same scheme.
        /// </summary>
        private static double GetUmaxOfAllDataSets()
        {
            double umaxStc = _stcData.ChartStc.InterpolatedStcDataList.UList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedStcDataList.UList)
                : 0.0;

            double umaxMeas = _stcData.ChartStc.InterpolatedMeasDataList.UList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedMeasDataList.UList)
                : 0.0;

            double umaxNom = _stcData.ChartStc.InterpolatedNomDataList.UList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedNomDataList.UList)
                : 0.0;

            return Math.Max(Math.Max(umaxStc, umaxMeas), umaxNom);
        }

        private static double GetImaxOfAllDataSets()
        {
            double imaxStc = _stcData.ChartStc.InterpolatedStcDataList.IList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedStcDataList.IList)
                : 0.0;

            double imaxMeas = _stcData.ChartStc.InterpolatedMeasDataList.IList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedMeasDataList.IList)
                : 0.0;

            double imaxNom = _stcData.ChartStc.InterpolatedNomDataList.IList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedNomDataList.IList)
                : 0.0;

            return Math.Max(Math.Max(imaxStc, imaxMeas), imaxNom);
        }

        private static double GetPmaxOfAllDataSets()
        {
            double pmaxStc = _stcData.ChartStc.InterpolatedStcDataList.PList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedStcDataList.PList)
                : 0.0;

            double pmaxMeas = _stcData.ChartStc.InterpolatedMeasDataList.PList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedMeasDataList.PList)
                : 0.0;

            double pmaxNom = _stcData.ChartStc.InterpolatedNomDataList.PList.Count != 0
                ? GetMaxOrDefault(_stcData.ChartStc.InterpolatedNomDataList.PList)
                : 0.0;

            return Math.Max(Math.Max(pmaxStc, pmaxMeas), pmaxNom);
        }

        /// <summary>
        /// Builds a linear model of current over voltage from the given points and resamples it
        /// between the smallest and largest voltage; callers pass at least two points.
        /// </summary>
        private static MeasDataList GetInterpolatedMeasData(MeasDataList measData)
        {
            IInterpolation interpolation = CreateInterpolationModel(
                                   measData,
                                   InterpolationPair.IU,
                                   InterpolationType.Linear
                               );
            double uMin = measData.UList.Min();
            double uMax = measData.UList.Max();

            var interpolatedList = CalculateInterpolatedPoints(uMin, uMax, interpolation, true);

            return interpolatedList;
        }

        private static MeasDataList GetStcData(List<double> umeasList, List<double> imeasList)
        {
            List<double> imeasStcList = GetImeasStc(imeasList);
            // Must run after GetImeasStc and before GetPower: it may add one element to
            // imeasStcList so that an added 0 V point has a matching current.
            List<double> umeasStcList = GetUmeasStc(umeasList, imeasList, imeasStcList);
            List<double> powerStcList = GetPower(imeasStcList, umeasStcList);

            MeasDataList result = new MeasDataList();
            // Empty when the current correction was skipped, because of a NaN coefficient or
            // irradiance or a missing Isc.
            if (imeasStcList.Count == 0) return result;

            result.IList.AddRange(imeasStcList);
            result.UList.AddRange(umeasStcList);
            result.PList.AddRange(powerStcList);
            // Adds a short-circuit point at 0 V with the module Isc when no corrected voltage is
            // exactly zero and Isc is known.
            if (!result.UList.Contains(0.0))
            {
                if (_stcData.IuCurveData.PvModule.Isc.Value.HasValue)
                {
                    result.IList.Add((double)_stcData.IuCurveData.PvModule.Isc.Value.Value);
                    result.UList.Add(0.0);
                    result.PList.Add(0.0);
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the nominal curve: evenly spaced currents, the model voltage for each and their
        /// product. Only the count of istcList is used, not its values.
        /// </summary>
        private static MeasDataList GetNomData(List<double> istcList, double anom, double bnom, double rsNom)
        {
            List<double> inomList = GetInom(istcList);
            List<double> unomList = GetUnom(inomList, anom, bnom, rsNom);
            List<double> powerStcList = GetPower(inomList, unomList);

            MeasDataList result = new MeasDataList();
            result.PList.AddRange(powerStcList);
            result.IList.AddRange(inomList);
            result.UList.AddRange(unomList);

            return result;
        }

        /// <summary>
        /// Returns voltage and current at the largest power value; with ties IndexOf picks the
        /// first. The caller's Count &gt; 1 check keeps the list non-empty. GetNomPoint below
        /// applies the same selection to the nominal curve.
        /// </summary>
        private static (double U, double I) GetStcPoint(MeasDataList stcDataList)
        {
            double maxP = stcDataList.PList.Max();
            int maxPIndex = stcDataList.PList.IndexOf(maxP);

            double stcU = stcDataList.UList[maxPIndex];
            double stcI = stcDataList.IList[maxPIndex];

            return (stcU, stcI);
        }

        private static (double U, double I) GetNomPoint(MeasDataList nomDataList)
        {
            double maxP = nomDataList.PList.Max();
            int maxPIndex = nomDataList.PList.IndexOf(maxP);

            double nomU = nomDataList.UList[maxPIndex];
            double nomI = nomDataList.IList[maxPIndex];

            return (nomU, nomI);
        }

        /// <summary>
        /// Computes ln(Anom) as [Voc·ln(Isc−Impp) − 2·Vmpp·ln(Isc) + Voc·Impp/(Isc−Impp)] / (Voc −
        /// 2·Vmpp). Example: Voc 40, Isc 10, Impp 9, Vmpp 32 give (0 − 147.37 + 360)/(−24) ≈ −8.86.
        /// </summary>
        private static double GetLnAnom()
        {
            double? Voc = _stcData.IuCurveData.PvModule.Voc.Value;
            double? Isc = _stcData.IuCurveData.PvModule.Isc.Value;
            double? Impp = _stcData.IuCurveData.PvModule.Impp.Value;
            double? Vmpp = _stcData.IuCurveData.PvModule.Vmpp.Value;

            if (Isc == null || Impp == null)
            {
                return double.NaN;
            }

            // Isc ≤ Impp makes the logarithm −∞ or NaN, and Voc = 2·Vmpp divides by zero; a null
            // Voc or Vmpp leaves numerator null and returns NaN.
            double? term1 = Voc * Math.Log((double)(Isc - Impp));
            double? term2 = -2 * Vmpp * Math.Log((double)Isc);
            double? term3 = Voc * Impp / (Isc - Impp);

            double? numerator = term1 + term2 + term3;
            double? denominator = Voc - 2 * Vmpp;

            if (numerator != null)
            {
                return (double)(numerator / denominator);
            }

            return double.NaN;
        }

        /// <summary>
        /// Solves the model at the maximum power point for series resistance: Vmpp =
        /// Bnom·ln((Isc−Impp)/Anom) − RsNom·Impp. In the example 3.58·8.86 ≈ 31.75, so RsNom ≈
        /// (31.75 − 32)/9 ≈ −0.03. Returns NaN when Isc, Impp or Vmpp is missing.
        /// </summary>
        private static double GetRsNom(double bnom, double anom)
        {
            double? Isc = _stcData.IuCurveData.PvModule.Isc.Value;
            double? Impp = _stcData.IuCurveData.PvModule.Impp.Value;
            double? Vmpp = _stcData.IuCurveData.PvModule.Vmpp.Value;

            if (Isc == null || Impp == null)
            {
                return double.NaN;
            }

            double rsNom, ln;
            double? numerator, denominator, result;

            numerator = Isc - Impp;
            denominator = anom;
            result = numerator / denominator;
            ln = Math.Log((double)result);
            rsNom = bnom * ln;

            numerator = rsNom - Vmpp;
            denominator = Impp;
            result = numerator / denominator;

            if (Vmpp != null)
            {
                return (double)result;
            }
            return double.NaN;
        }

        /// <summary>
        /// Returns as many currents as the input has points, spaced evenly from 0 to
        /// NumberOfStrings·Isc; 5 points, 2 strings and Isc 10 give 0, 5, 10, 15, 20. With fewer
        /// than two points, or no Isc, only the leading 0 is returned.
        /// </summary>
        private static List<double> GetInom(List<double> imeasStcList)
        {
            List<double> inomList = new List<double> { 0.0 };

            int numberOfString = _stcData.UsedValues.NumberOfStrings;
            double? Isc = _stcData.IuCurveData.PvModule.Isc.Value;

            int lastIndex = imeasStcList.Count - 1;

            for (int i = 1; i < imeasStcList.Count; i++)
            {
                double? numerator = numberOfString * Isc * i;
                double denominator = lastIndex;
                double? Inom = numerator / denominator;

                if (Inom != null)
                {
                    inomList.Add((double)Inom);
                }

            }
            return inomList;
        }

        /// <summary>
        /// Evaluates U = NumberOfModules·(Bnom·ln((Isc − I/strings)/Anom) − (I/strings)·RsNom),
        /// where I/strings is the current per string. At I = 0 this equals NumberOfModules·Voc, so
        /// 20 modules of 40 V give 800 V. No voltages are produced when Isc is missing.
        /// </summary>
        private static List<double> GetUnom(List<double> inomList, double anom, double bnom, double rsNom)
        {
            List<double> unomList = new List<double>();

            double? isc = _stcData.IuCurveData.PvModule.Isc.Value;
            int numberOfString = _stcData.UsedValues.NumberOfStrings;

            int numberOfModules = _stcData.UsedValues.NumberOfModules;
            foreach (double Inom in inomList)
            {
                // At the string short-circuit current the logarithm's argument is zero, so that
                // point is set to 0 V directly; the tolerance absorbs rounding in the evenly
                // spaced currents.
                if (isc != null)
                {
                    double? result = Inom - (numberOfString * isc);
                    if (Math.Abs((double)result) < Tolerance)
                    {
                        unomList.Add(0.0);
                        continue;
                    }
                }

                if (isc != null)
                {
                    double? innerDivision = isc - (Inom / numberOfString);
                    double? denominator = (anom);
                    double? divisionResult = innerDivision / denominator;
                    double log = Math.Log((double)divisionResult);
                    double firstPart = bnom * log;
                    double division = Inom / (numberOfString);
                    double secondPart = division * (rsNom);
                    double average = (double)(numberOfModules * (firstPart - secondPart) - Inom * 0.0 - _Rcab * 0.0);
                    unomList.Add(average);
                }
            }

            return unomList;
        }

        /// <summary>
        /// Scales each measured current to STC: I·(1 + AlfaAbs·(25 −
        /// ModuleTemp)/(1000·Isc))·(1000/Irradiance). With AlfaAbs 5, module at 45, Isc 10 and 800
        /// W/m² the factor is 0.99·1.25, so 8 A becomes 9.9 A. Without Isc no currents are
        /// produced.
        /// </summary>
        private static List<double> GetImeasStc(List<double> imeasList)
        {
            List<double> result = new List<double>();

            // An empty result makes GetStcData and GetUmeasStc return empty lists too.
            if (double.IsNaN(_stcData.UsedValues.AlfaAbs) || double.IsNaN(_Tstc) || double.IsNaN(_stcData.UsedValues.Irradiance)) return result;
            double secondPart = _stcData.UsedValues.AlfaAbs * (_Tstc - _stcData.UsedValues.ModuleTemp);
            double? divisor = 1000.0 * _stcData.IuCurveData.PvModule.Isc.Value;
            double? divisionResult = secondPart / divisor;
            double? total = 1 + divisionResult;
            double G = _Gstc / _stcData.UsedValues.Irradiance;
            foreach (double value in imeasList)
            {
                double? cell = value * total * G;
                if (cell.HasValue)
                {
                    result.Add((double)cell);
                }
            }

            return result;
        }

        /// <summary>
        /// Corrects each measured voltage: U + UocM·(0.06·ln(1000/Irradiance) + (25 −
        /// ModuleTemp)·BetaAbs/Voc) − NumberOfModules·Rs·(Istc − I). Reads imeas and imeasStc at
        /// the same indices as umeas, so both must be at least as long.
        /// </summary>
        private static List<double> GetUmeasStc(List<double> umeas, List<double> imeas, List<double> imeasStc)
        {
            var list = new List<double>();
            if (imeasStc.Count == 0) return list;

            for (int counter = 0; counter <= umeas.Count - 1; counter++)
            {
                double firstPart = _Aconstant * Math.Log(_Gstc / _stcData.UsedValues.Irradiance);
                double? secondPart = (_Tstc - _stcData.UsedValues.ModuleTemp) * (_stcData.UsedValues.BetaAbs / _stcData.IuCurveData.PvModule.Voc.Value);
                double? third = _stcData.IuCurveData.MeasurementData.UocM * (firstPart + secondPart);
                double? fourth = _stcData.UsedValues.NumberOfModules * _stcData.UsedValues.Rs * (imeasStc[counter] - imeas[counter]);
                double? total = umeas[counter] + third - fourth;

                // Negative corrected voltages become 0 V; points whose terms are null, such as
                // when Voc is missing, are dropped.
                if (total != null && total < 0.0)
                {
                    list.Add(0.0);
                    continue;
                }
                if (total != null)
                {
                    list.Add((double)total);
                }
            }

            // If no point reached 0 V, one is added at the low-voltage end: appended when voltages
            // fall along the list, inserted at the front otherwise, and paired with the largest
            // corrected current by changing imeasStc in place. umeas must be non-empty, since its
            // first and last elements are compared.
            if (!list.Contains(0.0))
            {
                if (umeas[0] > umeas[umeas.Count - 1])
                {
                    list.Add(0.0);
                    imeasStc.Add(imeasStc.Max());
                }
                else
                {
                    imeasStc.Insert(0, imeasStc.Max());
                    list.Insert(0, 0.0);
                }
            }

            return list;
        }

        /// <summary>
        /// Zip stops at the shorter list, so the result has the smaller of the two counts.
        /// </summary>
        private static List<double> GetPower(List<double> iList, List<double> uList)
        {
            List<double> powerList = new List<double>();

            foreach (var (current, voltage) in iList.Zip(uList, (current, voltage) => (current, voltage)))
            {
                double power = current * voltage;
                powerList.Add(power);
            }

            return powerList;
        }

        /// <summary>
        /// Maximum ignoring NaN values, or 0 when the input is empty or all NaN.
        /// </summary>
        private static double GetMaxOrDefault(IEnumerable<double> data)
        {
            return data.Where(d => !double.IsNaN(d)).DefaultIfEmpty(0.0).Max();
        }

    }
}
