/*
 * Root of the STC state: owns an IuCurve, StcInputs, UsedValues and ChartStc, each created at
 * construction. It subscribes to its StcInputs and re-raises each input change under the same name
 * on itself, so a listener on StcData sees e.g. an "Alpha" event. Replacing StcInputs moves the
 * subscription from the old object to the new one. The other children are not watched, so changes
 * inside them are not relayed.
 */
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using System.ComponentModel;

namespace PvPostProcModule.Models.StcModels
{
    public class StcData : BaseNotifyPropertyChanged
    {
        private IuCurve _iuCurveData = new IuCurve();
        private StcInputs _stcInputs = new StcInputs();
        private UsedValues _usedValues = new UsedValues();
        private ChartStc _chartStc = new ChartStc();

        public IuCurve IuCurveData
        {
            get => _iuCurveData;
            set
            {
                if (_iuCurveData != value)
                {
                    _iuCurveData = value;
                    RaisePropertyChanged(nameof(IuCurveData));
                }
            }
        }

        public StcInputs StcInputs
        {
            get => _stcInputs;
            set
            {
                if (_stcInputs != value)
                {
                    // Detaching first stops the old inputs from still relaying here; without it
                    // both instances would raise events on this object.
                    _stcInputs.PropertyChanged -= OnStcInputsChanged;
                    _stcInputs = value;
                    _stcInputs.PropertyChanged += OnStcInputsChanged;
                    RaisePropertyChanged(nameof(StcInputs));
                }
            }
        }

        public UsedValues UsedValues
        {
            get => _usedValues;
            set
            {
                if (_usedValues != value)
                {
                    // Only the reference is swapped; UsedValues events stay on that object and are
                    // not relayed.
                    _usedValues = value;
                    RaisePropertyChanged(nameof(UsedValues));
                }
            }
        }

        public ChartStc ChartStc
        {
            get => _chartStc;
            set
            {
                if (_chartStc != value)
                {
                    _chartStc = value;
                    RaisePropertyChanged(nameof(ChartStc));
                }
            }
        }

        public StcData()
        {
            // Hooks the instance created by the field initializer; later replacements are wired by
            // the StcInputs setter.
            StcInputs.PropertyChanged += OnStcInputsChanged;
        }

        private void OnStcInputsChanged(object sender, PropertyChangedEventArgs e)
        {
            // A null name, which conventionally means all properties changed, is not relayed.
            if (e.PropertyName != null)
            {
                RaisePropertyChanged(e.PropertyName);
            }
        }
    }
}
