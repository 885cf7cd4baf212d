/*
 * Describes one pass threshold as a percentage plus a color string and a sign string, each raising
 * a change notification through the base class. The percentage uses the 1e-5 tolerance and always
 * treats NaN as a change. The strings use ordinary string equality, so setting an equal string
 * again raises nothing.
 */
using System;

namespace PvPostProcModule.Models.CriterionModels
{
    public class PassData : BaseNotifyPropertyChanged
    {
        const double Tolerance = 1e-5;

        private double _passPercentage;
        public double PassPercentage
        {
            get => _passPercentage;
            set
            {
                if (double.IsNaN(_passPercentage) || double.IsNaN(value) || Math.Abs(_passPercentage - value) > Tolerance)
                {
                    _passPercentage = value;
                    RaisePropertyChanged(nameof(PassPercentage));
                }
            }
        }
        /// <summary>
        /// Starts null; assigning null again raises no notification.
        /// </summary>
        private string _color;
        public string Color
        {
            get => _color;
            set
            {
                if (_color != value)
                {
                    _color = value;
                    RaisePropertyChanged(nameof(Color));
                }
            }
        }
        private string _sign;
        public string Sign
        {
            get => _sign;
            set
            {
                if (_sign != value)
                {
                    _sign = value;
                    RaisePropertyChanged(nameof(Sign));
                }
            }
        }
    }
}
