/*
 * Groups one set of criterion values: five CriterionPropertyData objects and three fill-factor
 * doubles. Each is a property that raises PropertyChanged under its own name when changed. The
 * object properties decide with !=, and changes made inside a held object are not relayed by this
 * class. The doubles count as changed only beyond 1e-5, and any assignment involving NaN always
 * counts as a change.
 */
namespace PvPostProcModule.Models.CriterionModels
{
    public class CriterionData : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Differences at or below this threshold are treated as no change; e.g. 0.78 to 0.780008
        /// raises nothing.
        /// </summary>
        private const double Tolerance = 1e-5;

        /// <summary>
        /// All five are created at construction, so reading Uoc.something right away does not meet
        /// null unless a caller later assigns null.
        /// </summary>
        private CriterionPropertyData _uoc = new CriterionPropertyData();
        private CriterionPropertyData _isc = new CriterionPropertyData();
        private CriterionPropertyData _umpp = new CriterionPropertyData();
        private CriterionPropertyData _impp = new CriterionPropertyData();
        private CriterionPropertyData _pmpp = new CriterionPropertyData();
        /// <summary>
        /// The three fill-factor values start at 0 and are independent; this class computes none of
        /// them from the others.
        /// </summary>
        private double _ff;
        private double _ffManufacturer;
        private double _ffCalculated;

        public CriterionPropertyData Uoc
        {
            get => _uoc;
            // Only replacing the object raises Uoc; editing a member of the current object raises
            // nothing here.
            set { if (_uoc != value) { _uoc = value; RaisePropertyChanged(nameof(Uoc)); } }
        }

        public CriterionPropertyData Isc
        {
            get => _isc;
            set { if (_isc != value) { _isc = value; RaisePropertyChanged(nameof(Isc)); } }
        }

        public CriterionPropertyData Umpp
        {
            get => _umpp;
            set { if (_umpp != value) { _umpp = value; RaisePropertyChanged(nameof(Umpp)); } }
        }

        public CriterionPropertyData Impp
        {
            get => _impp;
            set { if (_impp != value) { _impp = value; RaisePropertyChanged(nameof(Impp)); } }
        }

        public CriterionPropertyData Pmpp
        {
            get => _pmpp;
            set { if (_pmpp != value) { _pmpp = value; RaisePropertyChanged(nameof(Pmpp)); } }
        }

        public double Ff
        {
            get => _ff;
            set
            {
                // Without the NaN checks a stored NaN could never be replaced, since Math.Abs(NaN
                // - value) > Tolerance is false for every value.
                if (double.IsNaN(_ff) || double.IsNaN(value) || Math.Abs(_ff - value) > Tolerance)
                {
                    _ff = value;
                    RaisePropertyChanged(nameof(Ff));
                }
            }
        }

        public double FfManufacturer
        {
            get => _ffManufacturer;
            set
            {
                // Same rule as Ff: more than 1e-5 apart, or NaN on either side.
                if (double.IsNaN(_ffManufacturer) || double.IsNaN(value) || Math.Abs(_ffManufacturer - value) > Tolerance)
                {
                    _ffManufacturer = value;
                    RaisePropertyChanged(nameof(FfManufacturer));
                }
            }
        }

        public double FfCalculated
        {
            get => _ffCalculated;
            set
            {
                // Same rule again; e.g. NaN over NaN still stores and notifies.
                if (double.IsNaN(_ffCalculated) || double.IsNaN(value) || Math.Abs(_ffCalculated - value) > Tolerance)
                {
                    _ffCalculated = value;
                    RaisePropertyChanged(nameof(FfCalculated));
                }
            }
        }
    }
}
