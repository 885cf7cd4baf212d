/*
 * Holds two manufacturer values, one for all elements and one for a single element. Each raises a
 * change notification when set to a value that differs by more than 1e-5, or when the old or new
 * value is NaN.
 */
using System;
using System.CodeDom;

namespace PvPostProcModule.Models.CriterionModels
{
    public class ManufacturerData : BaseNotifyPropertyChanged
    {
        const double Tolerance = 1e-5;
        /// <summary>
        /// Starts at 0, so a first assignment within 1e-5 of 0 raises no notification.
        /// </summary>
        private double _allElements;
        public double AllElements
        {
            get => _allElements;
            set
            {
                if (double.IsNaN(_allElements) || double.IsNaN(value) || Math.Abs(_allElements - value) > Tolerance)
                {
                    _allElements = value;
                    RaisePropertyChanged(nameof(AllElements));
                }
            }
        }
        private double _singleElement;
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
