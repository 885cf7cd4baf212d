/*
 * Nullable input values: front and back irradiance, module temperature, module and string counts,
 * and the coefficients Alpha, Beta, GamaRel, Rs and Bf, all starting null. Every setter stores the
 * value and raises PropertyChanged with no equality check, so assigning the same value still
 * notifies. StcData relays each of these events under the same name.
 */
namespace PvPostProcModule.Models.StcModels
{
    public class StcInputs : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Null is a distinct state from zero for every field here, and nothing replaces it with a
        /// default.
        /// </summary>
        private double? _irradianceFront;
        private double? _irradianceBack;
        private double? _moduleTemp;
        private int? _numberOfModules;
        private int? _numberOfStrings;
        private double? _alpha;
        private double? _beta;
        private double? _gamaRel;
        private double? _rs;
        private double? _bf;

        public double? IrradianceFront
        {
            get => _irradianceFront;
            set
            {
                // No equality check: writing the same value, even null over null, still raises the
                // event.
                _irradianceFront = value;
                RaisePropertyChanged(nameof(IrradianceFront));
            }
        }

        public double? IrradianceBack
        {
            get => _irradianceBack;
            set
            {
                _irradianceBack = value;
                RaisePropertyChanged(nameof(IrradianceBack));
            }
        }

        public double? ModuleTemp
        {
            get => _moduleTemp;
            set
            {
                _moduleTemp = value;
                RaisePropertyChanged(nameof(ModuleTemp));
            }
        }

        public int? NumberOfModules
        {
            get => _numberOfModules;
            set
            {
                // Any int, including zero or negative, is accepted as given; nothing here checks
                // the range.
                _numberOfModules = value;
                RaisePropertyChanged(nameof(NumberOfModules));
            }
        }

        public int? NumberOfStrings
        {
            get => _numberOfStrings;
            set
            {
                _numberOfStrings = value;
                RaisePropertyChanged(nameof(NumberOfStrings));
            }
        }

        public double? Alpha
        {
            get => _alpha;
            set
            {
                // Like every setter in this class, this notifies on each assignment, and StcData
                // re-raises "Alpha" on itself.
                _alpha = value;
                RaisePropertyChanged(nameof(Alpha));
            }
        }

        public double? Beta
        {
            get => _beta;
            set
            {
                _beta = value;
                RaisePropertyChanged(nameof(Beta));
            }
        }

        public double? GamaRel
        {
            get => _gamaRel;
            set
            {
                // Shares its name with UsedValues.GamaRel, so a listener on StcData cannot tell
                // the two apart by property name alone.
                _gamaRel = value;
                RaisePropertyChanged(nameof(GamaRel));
            }
        }

        public double? Rs
        {
            get => _rs;
            set
            {
                _rs = value;
                RaisePropertyChanged(nameof(Rs));
            }
        }

        public double? Bf
        {
            get => _bf;
            set
            {
                // Last input; same store-and-notify behaviour as the others.
                _bf = value;
                RaisePropertyChanged(nameof(Bf));
            }
        }
    }
}
