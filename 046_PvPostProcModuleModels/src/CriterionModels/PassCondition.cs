/*
 * Holds two independent pass thresholds, first and second, each a PassData that starts as a new
 * instance. Replacing either one with an object that compares unequal raises a notification for
 * that property. Edits made inside a PassData are reported only by that PassData.
 */
namespace PvPostProcModule.Models.CriterionModels
{
    public class PassCondition : BaseNotifyPropertyChanged
    {
        private PassData _firstPassCondition = new PassData();
        public PassData FirstPassCondition
        {
            get => _firstPassCondition;
            set
            {
                if (_firstPassCondition != value)
                {
                    _firstPassCondition = value;
                    RaisePropertyChanged(nameof(FirstPassCondition));
                }
            }
        }
        private PassData _secondPassCondition = new PassData();
        public PassData SecondPassCondition
        {
            get => _secondPassCondition;
            set
            {
                if (_secondPassCondition != value)
                {
                    _secondPassCondition = value;
                    RaisePropertyChanged(nameof(SecondPassCondition));
                }
            }
        }
    }
}
