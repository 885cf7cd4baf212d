/*
 * Chart state for STC plots: four MeasDataList series, the maxima of voltage, current and power
 * over them, the STC and nominal points, and one unit prefix each for voltage, current and power.
 * Every property notifies under its own name when changed. Series and prefixes compare by
 * reference, so editing a list in place raises nothing. Doubles and point coordinates count as
 * changed only beyond 1e-5.
 */
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;

namespace PvPostProcModule.Models.StcModels
{
    public class ChartStc : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Applied to the three maxima and to each coordinate of the two points.
        /// </summary>
        private const double Tolerance = 1e-5;

        /// <summary>
        /// All four series start empty, not null.
        /// </summary>
        private MeasDataList _stcDataList = new MeasDataList();
        private MeasDataList _interpolatedMeasDataList = new MeasDataList();
        private MeasDataList _interpolatedStcDataList = new MeasDataList();
        private MeasDataList _interpolatedNomDataList = new MeasDataList();
        /// <summary>
        /// Stored values only; nothing here recomputes them when a series is replaced, so the
        /// caller keeps them in step.
        /// </summary>
        private double _umaxOfAllDataLists;
        private double _imaxOfAllDataLists;
        private double _pmaxOfAllDataLists;
        /// <summary>
        /// Both points start at (0, 0).
        /// </summary>
        private (double X, double Y) _stcPoint;
        private (double X, double Y) _nomPoint;
        /// <summary>
        /// Three separate objects, so voltage, current and power can carry different factors and
        /// units independently.
        /// </summary>
        private PrefixData _voltagePrefix = new PrefixData();
        private PrefixData _currentPrefix = new PrefixData();
        private PrefixData _powerPrefix = new PrefixData();

        public MeasDataList StcDataList
        {
            get => _stcDataList;
            // Reference comparison: reassigning the same list raises nothing even after its points
            // changed.
            set { if (_stcDataList != value) { _stcDataList = value; RaisePropertyChanged(nameof(StcDataList)); } }
        }

        public MeasDataList InterpolatedMeasDataList
        {
            get => _interpolatedMeasDataList;
            set { if (_interpolatedMeasDataList != value) { _interpolatedMeasDataList = value; RaisePropertyChanged(nameof(InterpolatedMeasDataList)); } }
        }

        public MeasDataList InterpolatedStcDataList
        {
            get => _interpolatedStcDataList;
            set { if (_interpolatedStcDataList != value) { _interpolatedStcDataList = value; RaisePropertyChanged(nameof(InterpolatedStcDataList)); } }
        }

        public MeasDataList InterpolatedNomDataList
        {
            get => _interpolatedNomDataList;
            set { if (_interpolatedNomDataList != value) { _interpolatedNomDataList = value; RaisePropertyChanged(nameof(InterpolatedNomDataList)); } }
        }

        public double UmaxOfAllDataLists
        {
            get => _umaxOfAllDataLists;
            set { if (Math.Abs(_umaxOfAllDataLists - value) > Tolerance) { _umaxOfAllDataLists = value; RaisePropertyChanged(nameof(UmaxOfAllDataLists)); } }
        }

        public double ImaxOfAllDataLists
        {
            get => _imaxOfAllDataLists;
            // A NaN is never stored, because NaN > Tolerance is false; the field stays at its last
            // finite value.
            set { if (Math.Abs(_imaxOfAllDataLists - value) > Tolerance) { _imaxOfAllDataLists = value; RaisePropertyChanged(nameof(ImaxOfAllDataLists)); } }
        }

        public double PmaxOfAllDataLists
        {
            get => _pmaxOfAllDataLists;
            set { if (Math.Abs(_pmaxOfAllDataLists - value) > Tolerance) { _pmaxOfAllDataLists = value; RaisePropertyChanged(nameof(PmaxOfAllDataLists)); } }
        }

        public (double X, double Y) StcPoint
        {
            get => _stcPoint;
            // A tuple returned from a property cannot have X or Y assigned on its own, so callers
            // replace the whole point; a change in either coordinate beyond 1e-5 notifies. E.g.
            // (10, 5) to (10, 5.000002) is ignored, to (10.1, 5) notifies.
            set { if (Math.Abs(_stcPoint.X - value.X) > Tolerance || Math.Abs(_stcPoint.Y - value.Y) > Tolerance) { _stcPoint = value; RaisePropertyChanged(nameof(StcPoint)); } }
        }

        public (double X, double Y) NomPoint
        {
            get => _nomPoint;
            // Same per-coordinate rule as StcPoint.
            set { if (Math.Abs(_nomPoint.X - value.X) > Tolerance || Math.Abs(_nomPoint.Y - value.Y) > Tolerance) { _nomPoint = value; RaisePropertyChanged(nameof(NomPoint)); } }
        }

        public PrefixData VoltagePrefix
        {
            get => _voltagePrefix;
            set { if (_voltagePrefix != value) { _voltagePrefix = value; RaisePropertyChanged(nameof(VoltagePrefix)); } }
        }

        public PrefixData CurrentPrefix
        {
            get => _currentPrefix;
            // Only a different PrefixData instance raises CurrentPrefix.
            set { if (_currentPrefix != value) { _currentPrefix = value; RaisePropertyChanged(nameof(CurrentPrefix)); } }
        }

        public PrefixData PowerPrefix
        {
            get => _powerPrefix;
            set { if (_powerPrefix != value) { _powerPrefix = value; RaisePropertyChanged(nameof(PowerPrefix)); } }
        }
    }
}
