/*
 * Holds two doubles that notify listeners only when the new value differs from the stored one by
 * more than 1e-5, or when either side is NaN.
 */
namespace PvPostProcModule.Models.CriterionModels
{
    public class CalculatedValues : BaseNotifyPropertyChanged
    {
        private const double Tolerance = 1e-5;

        private double _allElements;
        private double _singleElement;

        public double AllElements
        {
            get => _allElements;
            set
            {
                // The NaN checks are needed because Math.Abs of a NaN difference is never greater
                // than Tolerance. Example: from 1.0, setting 1.000004 is ignored, while 1.00002
                // stores and notifies.
                if (double.IsNaN(_allElements) || double.IsNaN(value) || Math.Abs(_allElements - value) > Tolerance)
                {
                    _allElements = value;
                    RaisePropertyChanged(nameof(AllElements));
                }
            }
        }

        public double SingleElement
        {
            get => _singleElement;
            set
            {
                if (double.IsNaN(_singleElement) || double.IsNaN(value) || Math.Abs(_singleElement - value) > Tolerance)
                {
                    _singleElement = value;
                    RaisePropertyChanged(nameof(SingleElement));
                }
            }
        }
    }
}
