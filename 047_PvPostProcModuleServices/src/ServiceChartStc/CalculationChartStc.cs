/*
 * Turns a measured PV current-voltage curve into chart data made of three curves: the measured
 * points, the same points corrected to standard test conditions (_Tstc = 25, _Gstc = 1000), and a
 * nominal curve from the model U = B·ln((Isc − I)/A) − I·Rs fitted to the datasheet values Uoc,
 * Isc, Umpp and Impp. The public entry stores the inputs and the target chart object in static
 * fields. CalculateAndLoadData then fits the model parameters, builds and interpolates each point
 * list, picks maximum-power points and records the largest voltage, current and power across all
 * interpolated lists. Every helper reads those shared fields, so the fit and the split measured
 * lists must exist before the curve builders run. Each call replaces the state left by the
 * previous one.
 */
using MathNet.Numerics.Interpolation;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Services.MathSupport;

namespace PvPostProcModule.Services.ServiceChartStc
{
    public class CalculationChartStc
    {
        /// <summary>
        /// _Rcab and _Urev are zero, so their terms drop out of the nominal voltage in GetUnom.
        /// </summary>
        private static readonly double _Rcab = 0;
        private static readonly double _Urev = 0;
        private static readonly double _Tstc = 25;
        private static readonly double _Gstc = 1000;
        /// <summary>
        /// Scales the logarithmic irradiance term in the STC voltage correction of GetUmeasStc.
        /// </summary>
        private static readonly double _Aconstant = 0.06;

        private static InputStcData _inputStcData;
        private static ChartStcData _chartStcData;
        /// <summary>
        /// Model parameters fitted from datasheet values; _lnAnom is kept so that _Anom can be
        /// taken as its exponential.
        /// </summary>
        private static double _lnAnom;
        private static double _Anom;
        private static double _Bnom;
        private static double _Rsnom;
        /// <summary>
        /// Measured currents and voltages, split by index in CalculateAndLoadData so GetUmeasStc
        /// can pair each STC current with the original reading at the same position.
        /// </summary>
        private static List<double> _imeasList;
        private static List<double> _umeasList;
        /// <summary>
        /// Used by GetUnom to decide that a nominal current equals the full string short-circuit
        /// current.
        /// </summary>
        private const double tolerance = 1e-12;

        /// <summary>
        /// Must be called before any other member; it overwrites the shared static state and fills
        /// chartStcData in place.
        /// </summary>
        public static void CalculateAndSetChartStcData(InputStcData inputStcData, ChartStcData chartStcData)
        {
            _inputStcData = inputStcData;
            _chartStcData = chartStcData;
            CalculateAndLoadData();
        }

        /// <summary>
        /// The four model setters run first and in this order because each uses the result of the
        /// one before. The measured lists are split before GetStcData because its helpers read
        /// them.
        /// </summary>
        private static void CalculateAndLoadData()
        {
            CalculateAndSetLnAnom();
            CalculateAndSetAnom();
            CalculateAndSetBnom();
            CalculateAndSetRsnom();

            _imeasList = _inputStcData.MeasDataList.Select(a => a.Item2).ToList();
            _umeasList = _inputStcData.MeasDataList.Select(a => a.Item1).ToList();

            _chartStcData.InterpolatedMeasDataList = GetInterpolatedMeasData(_inputStcData.MeasDataList);
            _chartStcData.StcDataList = GetStcData(_imeasList);
            // Interpolation and the maximum-power search need at least two points; with fewer,
            // those properties of the chart object are left as they were.
            if (_chartStcData.StcDataList.Count > 1)
            {
                _chartStcData.InterpolatedStcDataList = GetInterpolatedStcData(_chartStcData.StcDataList);
                _chartStcData.UmppStcCalculated = GetUmppStcCalculated(_chartStcData.StcDataList);
                _chartStcData.ImppStcCalculated = GetImppStcCalculated(_chartStcData.StcDataList);
            }

            // Only the count of STC currents is used to size the nominal curve. With empty STC
            // data GetInom still yields the single point 0, so the count check below also skips
            // the nominal results.
            var nomData = GetNomData(_chartStcData.StcDataList.Select(point => point.Item2).ToList());
            if (nomData.Select(a => a.Item2).Count() > 1)
            {
                _chartStcData.InterpolatedNomDataList = GetInterpolatedNomData(nomData);
                _chartStcData.UmppNomCalculated = GetUmppNomCalculated(nomData);
                _chartStcData.ImppNomCalculated = GetImppNomCalculated(nomData);
            }

            _chartStcData.UmaxOfAllDataLists = GetUmaxOfAllDataSets();
            _chartStcData.ImaxOfAllDataLists = GetImaxOfAllDataSets();
            _chartStcData.PmaxOfAllDataLists = GetPmaxOfAllDataSets();
        }

        /// <summary>
        /// Each of the three maxima falls back to 0 for an empty interpolated list, so the result
        /// is the largest value among the lists that have points; Item1 is voltage, Item2 current
        /// and Item3 power.
        /// </summary>
        private static double GetUmaxOfAllDataSets()
        {
            var maxStc = _chartStcData.InterpolatedStcDataList.Any() ? _chartStcData.InterpolatedStcDataList.Max(points => points.Item1) : 0;
            var maxMeas = _chartStcData.InterpolatedMeasDataList.Any() ? _chartStcData.InterpolatedMeasDataList.Max(points => points.Item1) : 0;
            var maxNom = _chartStcData.InterpolatedNomDataList.Any() ? _chartStcData.InterpolatedNomDataList.Max(points => points.Item1) : 0;
            var overallMax = Math.Max(maxStc, maxMeas);

            return Math.Max(overallMax, maxNom);
        }

        private static double GetImaxOfAllDataSets()
        {
            var maxStc = _chartStcData.InterpolatedStcDataList.Any() ? _chartStcData.InterpolatedStcDataList.Max(points => points.Item2) : 0;
            var maxMeas = _chartStcData.InterpolatedMeasDataList.Any() ? _chartStcData.InterpolatedMeasDataList.Max(points => points.Item2) : 0;
            var maxNom = _chartStcData.InterpolatedNomDataList.Any() ? _chartStcData.InterpolatedNomDataList.Max(points => points.Item2) : 0;
            var overallMax = Math.Max(maxStc, maxMeas);

            return Math.Max(overallMax, maxNom);
        }

        private static double GetPmaxOfAllDataSets()
        {
            var maxStc = _chartStcData.InterpolatedStcDataList.Any() ? _chartStcData.InterpolatedStcDataList.Max(points => points.Item3) : 0;
            var maxMeas = _chartStcData.InterpolatedMeasDataList.Any() ? _chartStcData.InterpolatedMeasDataList.Max(points => points.Item3) : 0;
            var maxNom = _chartStcData.InterpolatedNomDataList.Any() ? _chartStcData.InterpolatedNomDataList.Max(points => points.Item3) : 0;
            var overallMax = Math.Max(maxStc, maxMeas);

            return Math.Max(overallMax, maxNom);
        }

        private static List<(double, double, double)> GetInterpolatedMeasData(List<(double Voltage, double Current, double Power)> measData)
        {
            // Interpolates linearly over the measured voltage span from its smallest to its
            // largest value; measData must have points, since Min throws on an empty sequence.
            IInterpolation interpolation = Interpolation.CreateInterpolationModel(measData, Interpolation.InterpolationType.Linear);
            var xMin = measData.Min(point => point.Item1);
            var xMax = measData.Max(point => point.Item1);

            return Interpolation.CalculateInterpolatedPoints(xMin, xMax, interpolation);
        }

        /// <summary>
        /// Currents are corrected first because the voltage correction uses them. GetUmeasStc may
        /// append or insert a zero-voltage point into imeasStc itself, which keeps both lists the
        /// same length before they are zipped into triples.
        /// </summary>
        private static List<(double Voltage, double Current, double Power)> GetStcData(List<double> imeasList)
        {
            var imeasStc = GetImeasStc(imeasList);
            var umeasStc = GetUmeasStc(imeasStc);
            var power = GetPower(imeasStc, umeasStc);

            var stcDataList = new List<(double Voltage, double Current, double Power)>();

            if (!imeasStc.Any()) return stcDataList;

            for (var i = 0; i < imeasStc.Count; i++) stcDataList.Add((umeasStc[i], imeasStc[i], power[i]));

            if (!stcDataList.Any(point => point.Voltage == 0)) stcDataList.Add((0, _inputStcData.Isc, 0));

            return stcDataList;
        }
        
        private static List<(double, double, double)> GetInterpolatedStcData(List<(double, double, double)> stcData)
        {
            IInterpolation interpolation = Interpolation.CreateInterpolationModel(stcData, Interpolation.InterpolationType.Linear);
            var temp = stcData.Select(point => point.Item1).ToList();
            var xMin = temp.Min();
            var xMax = temp.Max();

            return Interpolation.CalculateInterpolatedPoints(xMin, xMax, interpolation);
        }

        private static List<(double Voltage, double Current, double Power)> GetNomData(List<double> istcList)
        {
            var inom = GetInom(istcList);
            var unom = GetUnom(inom);
            var power = GetPower(inom, unom);

            var nomDataList = new List<(double Voltage, double Current, double Power)>();

            for (var i = 0; i < inom.Count; i++) nomDataList.Add((unom[i], inom[i], power[i]));

            return nomDataList;
        }

        private static List<(double, double, double)> GetInterpolatedNomData(List<(double, double, double)> nomData)
        {
            IInterpolation interpolation = Interpolation.CreateInterpolationModel(nomData, Interpolation.InterpolationType.Linear);
            var temp = nomData.Select(point => point.Item1).ToList();
            var xMin = temp.Min();
            var xMax = temp.Max();

            return Interpolation.CalculateInterpolatedPoints(xMin, xMax, interpolation);
        }

        /// <summary>
        /// Returns the voltage at the first index of the highest power; the caller only calls this
        /// with more than one point. The three methods below follow the same pattern.
        /// </summary>
        private static double GetUmppStcCalculated(List<(double, double, double)> stcDataList)
        {
            var voltageList = stcDataList.Select(point => point.Item1).ToList();
            var powerList = stcDataList.Select(point => point.Item3).ToList();

            return voltageList[powerList.IndexOf(powerList.Max())];
        }

        private static double GetImppStcCalculated(List<(double, double, double)> stcDataList)
        {
            var imeasStcList = stcDataList.Select(point => point.Item2).ToList();
            var powerList = stcDataList.Select(point => point.Item3).ToList();

            return imeasStcList[powerList.IndexOf(powerList.Max())];
        }

        private static double GetUmppNomCalculated(List<(double, double, double)> nomDataList)
        {
            var voltageList = nomDataList.Select(point => point.Item1).ToList();
            var powerList = nomDataList.Select(point => point.Item3).ToList();

            return voltageList[powerList.IndexOf(powerList.Max())];
        }

        private static double GetImppNomCalculated(List<(double, double, double)> nomDataList)
        {
            var inomList = nomDataList.Select(point => point.Item2).ToList();
            var powerList = nomDataList.Select(point => point.Item3).ToList();

            return inomList[powerList.IndexOf(powerList.Max())];
        }

        /// <summary>
        /// Fits ln A from the open-circuit and maximum-power points. It needs Isc &gt; Impp and Uoc
        /// ≠ 2·Umpp; otherwise the logarithm or the division gives NaN or infinity, which then
        /// passes into every later parameter.
        /// </summary>
        private static void CalculateAndSetLnAnom() => _lnAnom = (_inputStcData.Uoc * Math.Log(_inputStcData.Isc - _inputStcData.Impp) -
                                                                 2 * _inputStcData.Umpp * Math.Log(_inputStcData.Isc) +
                                                                 _inputStcData.Uoc * _inputStcData.Impp / (_inputStcData.Isc - _inputStcData.Impp)) /
                                                                (_inputStcData.Uoc - 2 * _inputStcData.Umpp);

        private static void CalculateAndSetAnom() => _Anom = Math.Exp(_lnAnom);

        /// <summary>
        /// B is chosen so that at I = 0 the model returns U = Uoc, since B·ln(Isc/A) = Uoc.
        /// </summary>
        private static void CalculateAndSetBnom() => _Bnom = _inputStcData.Uoc / Math.Log(_inputStcData.Isc / _Anom);

        /// <summary>
        /// Solves the model at the maximum-power point, Umpp = B·ln((Isc − Impp)/A) − Impp·Rs, for
        /// Rs.
        /// </summary>
        private static void CalculateAndSetRsnom() =>
            _Rsnom = (_Bnom * Math.Log((_inputStcData.Isc - _inputStcData.Impp) / _Anom) - _inputStcData.Umpp) / _inputStcData.Impp;

        /// <summary>
        /// Spreads n nominal currents evenly from 0 to strings·Isc, where n is the STC point count.
        /// Example: Isc = 9, two strings and four points give 0, 6, 12, 18.
        /// </summary>
        private static List<double> GetInom(List<double> imeasStcList)
        {
            var inom = new List<double>{0};

            for (var i = 1; i < imeasStcList.Count; i++)
                inom.Add(_inputStcData.NumberOfStringsCalculation * _inputStcData.Isc * i / (imeasStcList.Count - 1));

            return inom;
        }

        /// <summary>
        /// Each current is divided by the string count to get a per-string current, put through the
        /// model and multiplied by the module count. At I = 0 this gives modules·Uoc; for example,
        /// 20 modules with Uoc = 40 give 800.
        /// </summary>
        private static List<double> GetUnom(List<double> inomList)
        {
            var unom = new List<double>();

            foreach (var i in inomList)
            {
                // At the full short-circuit current the logarithm would be of zero, so the voltage
                // is set to 0 there instead.
                if (Math.Abs(i - _inputStcData.NumberOfStringsCalculation * _inputStcData.Isc) < tolerance)
                    unom.Add(0);
                else
                    unom.Add(_inputStcData.NumberOfModulesCalculation *
                             (_Bnom * Math.Log((_inputStcData.Isc - i / _inputStcData.NumberOfStringsCalculation) / _Anom) -
                              i / _inputStcData.NumberOfStringsCalculation * _Rsnom) - i * _Rcab - _Urev);
            }

            return unom;
        }

        /// <summary>
        /// Scales each current by 1 + alpha·(Tstc − T)/(1000·Isc) and by Gstc/G. Example: a current
        /// of 5 at irradiance 800 and module temperature 25 becomes 5·1000/800 = 6.25. If alpha or
        /// irradiance is NaN, the method returns an empty list and no STC curve is built.
        /// </summary>
        private static List<double> GetImeasStc(List<double> imeasList)
        {
            var imeasStc = new List<double>();

            if (double.IsNaN(_inputStcData.AlfaAbsCalculation) || double.IsNaN(_Tstc) ||
                double.IsNaN(_inputStcData.IrradianceCalculation)) return imeasStc;

            foreach (var i in imeasList)
                imeasStc.Add(i * (1 + _inputStcData.AlfaAbsCalculation * (_Tstc - _inputStcData.ModuleTempCalculation) / (1000 * _inputStcData.Isc)) * _Gstc / _inputStcData.IrradianceCalculation);

            return imeasStc;
        }

        /// <summary>
        /// Shifts each voltage by UocMeas·(beta/Uoc·(Tstc − T) + 0.06·ln(Gstc/G)) and subtracts
        /// modules·Rs times the added current (Istc − I). imeasStc and _imeasList have the length
        /// of _umeasList because all three come from MeasDataList.
        /// </summary>
        private static List<double> GetUmeasStc(List<double> imeasStc)
        {
            var umeasStc = new List<double>();

            if (imeasStc.Count == 0) return umeasStc;

            for (var i = 0; i <= _umeasList.Count - 1; i++)
            {
                umeasStc.Add(_umeasList[i] + _inputStcData.UocMeas *
                             (_inputStcData.BetaAbsCalculation / _inputStcData.Uoc * (_Tstc - _inputStcData.ModuleTempCalculation) +
                              _Aconstant * Math.Log(_Gstc / _inputStcData.IrradianceCalculation)) -
                             _inputStcData.NumberOfModulesCalculation * _inputStcData.RsCalculation * (imeasStc[i] - _imeasList[i]));
            }

            // If no corrected voltage is exactly 0, a short-circuit point (0, largest STC current)
            // is added. It goes at the end when voltages fall along the list and at the start
            // otherwise, which keeps the curve ordered; imeasStc is changed in place to match.
            if (!umeasStc.Contains(0))
            {
                if (_umeasList[0] > _umeasList[^1])
                {
                    umeasStc.Add(0);
                    imeasStc.Add(imeasStc.Max());
                }
                else
                {
                    imeasStc.Insert(0, imeasStc.Max());
                    umeasStc.Insert(0, 0);
                }
            }

            return umeasStc;
        }

        /// <summary>
        /// Zip pairs values by index and stops at the shorter list, so the result has the length of
        /// the shorter input.
        /// </summary>
        private static List<double> GetPower(List<double> iList, List<double> uList)
        {
            var powerList = new List<double>();

            foreach (var (i, uValue) in iList.Zip(uList, (current, voltage) => (current, voltage))) powerList.Add(i * uValue);

            return powerList;
        }
    }
}
