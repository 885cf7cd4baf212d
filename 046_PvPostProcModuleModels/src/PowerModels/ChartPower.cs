/*
 * Chart state for power plots: six MeasDataList series, the largest voltage and power over them,
 * voltage and power unit prefixes, and a crossing point given by I, U and P with a visibility
 * flag. Every property raises PropertyChanged under its own name when it changes. Series and
 * prefix objects compare by reference, so adding points to a list in place raises nothing; assign
 * a new MeasDataList to notify. Doubles count as changed only when they move by more than 1e-5.
 */
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Models.PowerModels
{
    public class ChartPower : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Threshold shared by the five double properties below.
        /// </summary>
        private const double Tolerance = 1e-5;

        /// <summary>
        /// All six series start as empty lists, not null, so a chart can bind before data arrives.
        /// </summary>
        private MeasDataList _ppDataList = new MeasDataList();
        private MeasDataList _interpolatedPDataList = new MeasDataList();
        private MeasDataList _pminList = new MeasDataList();
        private MeasDataList _pplusList = new MeasDataList();
        private MeasDataList _interpolatedPminDataList = new MeasDataList();
        private MeasDataList _interpolatedPplusDataList = new MeasDataList();
        /// <summary>
        /// Stored values only: this class does not compute them from the series, so whoever changes
        /// a series must also update these.
        /// </summary>
        private double _umaxOfAllDataLists;
        private double _pmaxOfAllDataLists;
        private PrefixData _voltagePrefix = new PrefixData();
        private PrefixData _powerPrefix = new PrefixData();
        private double _crossingPositionI;
        private double _crossingPositionU;
        private double _crossingPositionP;
        /// <summary>
        /// Starts true, so the crossing point shows until a caller hides it.
        /// </summary>
        private bool _crossingPointVisibility = true;

        public MeasDataList PpDataList
        {
            get => _ppDataList;
            // Reference comparison: assigning the same list object raises nothing, even if its
            // contents changed.
            set { if (_ppDataList != value) { _ppDataList = value; RaisePropertyChanged(nameof(PpDataList)); } }
        }

        public MeasDataList InterpolatedPDataList
        {
            get => _interpolatedPDataList;
            set { if (_interpolatedPDataList != value) { _interpolatedPDataList = value; RaisePropertyChanged(nameof(InterpolatedPDataList)); } }
        }

        public MeasDataList PminList
        {
            get => _pminList;
            set { if (_pminList != value) { _pminList = value; RaisePropertyChanged(nameof(PminList)); } }
        }

        public MeasDataList PplusList
        {
            get => _pplusList;
            set { if (_pplusList != value) { _pplusList = value; RaisePropertyChanged(nameof(PplusList)); } }
        }

        public MeasDataList InterpolatedPminDataList
        {
            get => _interpolatedPminDataList;
            set { if (_interpolatedPminDataList != value) { _interpolatedPminDataList = value; RaisePropertyChanged(nameof(InterpolatedPminDataList)); } }
        }

        public MeasDataList InterpolatedPplusDataList
        {
            get => _interpolatedPplusDataList;
            set { if (_interpolatedPplusDataList != value) { _interpolatedPplusDataList = value; RaisePropertyChanged(nameof(InterpolatedPplusDataList)); } }
        }

        public double UmaxOfAllDataLists
        {
            get => _umaxOfAllDataLists;
            // A NaN is never stored here: Math.Abs with a NaN operand is NaN, and NaN > Tolerance
            // is false.
            set { if (Math.Abs(_umaxOfAllDataLists - value) > Tolerance) { _umaxOfAllDataLists = value; RaisePropertyChanged(nameof(UmaxOfAllDataLists)); } }
        }

        public double PmaxOfAllDataLists
        {
            get => _pmaxOfAllDataLists;
            // Same tolerance rule; e.g. from 250.0, setting 250.000003 is ignored.
            set { if (Math.Abs(_pmaxOfAllDataLists - value) > Tolerance) { _pmaxOfAllDataLists = value; RaisePropertyChanged(nameof(PmaxOfAllDataLists)); } }
        }

        public PrefixData VoltagePrefix
        {
            get => _voltagePrefix;
            // PrefixData has no equality override, so only a different instance notifies; changing
            // Factor on the current one raises through PrefixData itself.
            set { if (_voltagePrefix != value) { _voltagePrefix = value; RaisePropertyChanged(nameof(VoltagePrefix)); } }
        }

        public PrefixData PowerPrefix
        {
            get => _powerPrefix;
            set { if (_powerPrefix != value) { _powerPrefix = value; RaisePropertyChanged(nameof(PowerPrefix)); } }
        }

        public double CrossingPositionI
        {
            get => _crossingPositionI;
            // Example: from 2.0, setting 2.000005 is ignored, while 2.00002 stores and notifies.
            set { if (Math.Abs(_crossingPositionI - value) > Tolerance) { _crossingPositionI = value; RaisePropertyChanged(nameof(CrossingPositionI)); } }
        }

        public double CrossingPositionU
        {
            get => _crossingPositionU;
            set { if (Math.Abs(_crossingPositionU - value) > Tolerance) { _crossingPositionU = value; RaisePropertyChanged(nameof(CrossingPositionU)); } }
        }

        public double CrossingPositionP
        {
            get => _crossingPositionP;
            // Like the other doubles, starts at 0 and never accepts NaN.
            set { if (Math.Abs(_crossingPositionP - value) > Tolerance) { _crossingPositionP = value; RaisePropertyChanged(nameof(CrossingPositionP)); } }
        }

        public bool CrossingPointVisibility
        {
            get => _crossingPointVisibility;
            set { if (_crossingPointVisibility != value) { _crossingPointVisibility = value; RaisePropertyChanged(nameof(CrossingPointVisibility)); } }
        }
    }
}
