/*
 * Groups a criterion's manufacturer data, calculated values, deviation and pass conditions, and
 * raises change notifications through the base class when any of them is replaced. Nested objects
 * start as non-null new instances. Their setters notify only when the assigned object compares
 * unequal to the stored one. Changes made inside a nested object are therefore raised by that
 * object, not here.
 */
using System;

namespace PvPostProcModule.Models.CriterionModels
{
    public class CriterionPropertyData : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Deviation changes of at most this size count as no change: with 0.5 stored, setting
        /// 0.500004 raises nothing, while 0.50002 notifies.
        /// </summary>
        const double Tolerance = 1e-5;

        private ManufacturerData _manufacturerData = new ManufacturerData();
        public ManufacturerData ManufacturerData
        {
            get => _manufacturerData;
            set
            {
                if (_manufacturerData != value)
                {
                    _manufacturerData = value;
                    RaisePropertyChanged(nameof(ManufacturerData));
                }
            }
        }
        private CalculatedValues _calculatedValues = new CalculatedValues();
        public CalculatedValues CalculatedValues
        {
            get => _calculatedValues;
            set
            {
                if (_calculatedValues != value)
                {
                    _calculatedValues = value;
                    RaisePropertyChanged(nameof(CalculatedValues));
                }
            }
        }
        private double _deviation;
        public double Deviation
        {
            get => _deviation;
            set
            {
                // NaN on either side always counts as a change, so assigning NaN over NaN still
                // raises a notification.
                if (double.IsNaN(_deviation) || double.IsNaN(value) || Math.Abs(_deviation - value) > Tolerance)
                {
                    _deviation = value;
                    RaisePropertyChanged(nameof(Deviation));
                }
            }
        }
        private PassCondition _passCondition = new PassCondition();
        public PassCondition PassCondition
        {
            get => _passCondition;
            set
            {
                if (_passCondition != value)
                {
                    _passCondition = value;
                    RaisePropertyChanged(nameof(PassCondition));
                }
            }
        }
    }
}
