/*
 * Pairs a numeric scale factor with a unit string and notifies when either changes; the factor
 * counts as changed only beyond 1e-5.
 */
namespace PvPostProcModule.Models.StcModels
{
    public class PrefixData : BaseNotifyPropertyChanged
    {
        private const double Tolerance = 1e-5;

        private double _factor;
        /// <summary>
        /// Unit starts null and is compared by string value, so the same text does not notify;
        /// Factor starts at 0 and never stores NaN.
        /// </summary>
        private string _unit;

        public double Factor
        {
            get => _factor;
            set { if (Math.Abs(_factor - value) > Tolerance) { _factor = value; RaisePropertyChanged(nameof(Factor)); } }
        }

        public string Unit
        {
            get => _unit;
            set { if (_unit != value) { _unit = value; RaisePropertyChanged(nameof(Unit)); } }
        }
    }
}
