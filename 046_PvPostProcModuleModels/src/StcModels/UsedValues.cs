/*
 * Non-nullable counterparts of the STC inputs, with absolute alpha and beta values. Most setters
 * notify on every assignment; only the two counts check for equality first. The constructor
 * assigns zero to everything, which matches the field defaults.
 */
namespace PvPostProcModule.Models.StcModels
{
    public class UsedValues : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// All nine fields already default to zero before the constructor runs.
        /// </summary>
        private double _irradiance;
        private double _moduleTemp;
        private int _numberOfModules;
        private int _numberOfStrings;
        private double _alfaAbs;
        private double _betaAbs;
        private double _gamaRel;
        private double _rs;
        private double _bf;

        public double Irradiance
        {
            get => _irradiance;
            set
            {
                // Irradiance notifies on every write, even when the value is unchanged.
                _irradiance = value;
                RaisePropertyChanged(nameof(Irradiance));
            }
        }

        public double ModuleTemp
        {
            get => _moduleTemp;
            set
            {
                _moduleTemp = value;
                RaisePropertyChanged(nameof(ModuleTemp));
            }
        }

        public int NumberOfModules
        {
            get => _numberOfModules;
            set
            {
                // The two counts are the only properties here with an equality check; setting the
                // same count again raises nothing.
                if (_numberOfModules != value)
                {
                    _numberOfModules = value;
                    RaisePropertyChanged(nameof(NumberOfModules));
                }
            }
        }

        public int NumberOfStrings
        {
            get => _numberOfStrings;
            set
            {
                if (_numberOfStrings != value)
                {
                    _numberOfStrings = value;
                    RaisePropertyChanged(nameof(NumberOfStrings));
                }
            }
        }

        public double AlfaAbs
        {
            get => _alfaAbs;
            set
            {
                // No tolerance or NaN check: any double is stored and notifies.
                _alfaAbs = value;
                RaisePropertyChanged(nameof(AlfaAbs));
            }
        }

        public double BetaAbs
        {
            get => _betaAbs;
            set
            {
                _betaAbs = value;
                RaisePropertyChanged(nameof(BetaAbs));
            }
        }

        public double GamaRel
        {
            get => _gamaRel;
            set
            {
                _gamaRel = value;
                RaisePropertyChanged(nameof(GamaRel));
            }
        }

        public double Rs
        {
            get => _rs;
            set
            {
                // Rs and the other doubles accept any value as given, including NaN.
                _rs = value;
                RaisePropertyChanged(nameof(Rs));
            }
        }

        public double Bf
        {
            get => _bf;
            set
            {
                _bf = value;
                RaisePropertyChanged(nameof(Bf));
            }
        }

        public UsedValues()
        {
            // No handler can be attached yet, so these events reach nobody. NumberOfModules and
            // NumberOfStrings already equal 0, so their setters skip the event entirely.
            Irradiance = 0;
            ModuleTemp = 0;
            NumberOfModules = 0;
            NumberOfStrings = 0;
            AlfaAbs = 0;
            BetaAbs = 0;
            GamaRel = 0;
            Rs = 0;
            Bf = 0;
        }
    }
}
