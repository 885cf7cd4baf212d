/*
 * Builds the validation view by copying the current inputs from InputStcControlViewModel, running
 * CalculationValidationData over those inputs plus the chart data from ChartStcControlViewModel,
 * and mirroring the results into change-notifying properties. The constructor loads one
 * ValidationData instance through DiResolver. Every refresh then calculates into that instance and
 * reads the results back from it, so it is the only state shared between runs. Each refresh
 * compares calculated values with reference values against two percentage thresholds and produces
 * an arrow glyph and a color name for each quantity. A failure while loading or copying data ends
 * the process, while a failure inside the calculation only shows a dialog and the refresh
 * continues.
 */
using Autofac;
using Ion.Tools.IonLogger;
using PvPostProcModule.BaseViewModel;
using PvPostProcModule.Interfaces.ValidationData;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Mvvc.Views.Windows;
using PvPostProcModule.Services.ServiceValidationData;
using PvPostProcModule.Translations;
using System;
using static PvPostProcModule.Mvvc.Enums.Enums;

namespace PvPostProcModule.Mvvc.ViewModels
{
    public class ValidationDataControlViewModel : BaseVM
    {
        /// <summary>
        /// Source of the user's input data: every refresh reads InputStcData from it again, so the
        /// view always reflects the input view model's current state.
        /// </summary>
        private readonly InputStcControlViewModel _inputStcControlViewModel;
        /// <summary>
        /// Supplies ChartStcData, which goes to the calculation together with the input data; this
        /// class reads nothing else from it.
        /// </summary>
        private readonly ChartStcControlViewModel _chartStcControlViewModel;

        /// <summary>
        /// Backing field for the single model instance loaded in the constructor; it is never
        /// replaced afterwards, and each calculation is read back from it.
        /// </summary>
        private ValidationData _validationData;
        private double _uoc;
        private double _isc;
        private double _umpp;
        private double _impp;
        private double _pmpp;
        private double _uocForAllModules;
        private double _iscForAllStrings;
        private double _umppForAllModules;
        private double _imppForAllStrings;
        private double _pmppForAll;
        private double _numberOfModulesCalculation;
        private double _numberOfStringsCalculation;
        private double _uocCalculated;
        private double _iscCalculated;
        private double _umppCalculated;
        private double _imppCalculated;
        private double _pmppCalculated;
        private double _uocCalculated1Module;
        private double _iscCalculated1String;
        private double _umppCalculated1Module;
        private double _imppCalculated1String;
        private double _pmppCalculated1Element;
        private double _ff;
        private double _ffPercentageManufacturerData;
        private double _ffPercentageCalculatedValues;
        private double _uocDeviation;
        private double _iscDeviation;
        private double _umppDeviation;
        private double _imppDeviation;
        private double _pmppDeviation;
        private string _uocDeviationPassFail5;
        private string _iscDeviationPassFail5;
        private string _umppDeviationPassFail5;
        private string _imppDeviationPassFail5;
        private string _pmppDeviationPassFail5;
        private string _uocDeviationPassFail10;
        private string _iscDeviationPassFail10;
        private string _umppDeviationPassFail10;
        private string _imppDeviationPassFail10;
        private string _pmppDeviationPassFail10;
        private string _uocBackgroundPassFail5;
        private string _iscBackgroundPassFail5;
        private string _umppBackgroundPassFail5;
        private string _imppBackgroundPassFail5;
        private string _pmppBackgroundPassFail5;
        private string _uocBackgroundPassFail10;
        private string _iscBackgroundPassFail10;
        private string _umppBackgroundPassFail10;
        private string _imppBackgroundPassFail10;
        private string _pmppBackgroundPassFail10;

        /// <summary>
        /// Private but still raises PropertyChanged; Equals skips the notification when the same
        /// instance (or an equal one, if the type overrides Equals) is assigned again.
        /// </summary>
        private ValidationData ValidationData
        {
            get => _validationData;
            set
            {
                if (Equals(_validationData, value)) return;
                _validationData = value;
                NotifyPropertyChanged(nameof(ValidationData));
            }
        }
        /// <summary>
        /// Mirrors the input value of InputStcData, refreshed at the start of each
        /// SetValidationDataControl run. Like every double property here, the == guard skips
        /// notifications for unchanged values, but a NaN never equals itself, so assigning NaN
        /// notifies each time.
        /// </summary>
        public double Uoc
        {
            get => _uoc;
            set
            {
                if (_uoc == value) return;
                _uoc = value;
                NotifyPropertyChanged(nameof(Uoc));
            }
        }
        public double Isc
        {
            get => _isc;
            set
            {
                if (_isc == value) return;
                _isc = value;
                NotifyPropertyChanged(nameof(Isc));
            }
        }
        public double Umpp
        {
            get => _umpp;
            set
            {
                if (_umpp == value) return;
                _umpp = value;
                NotifyPropertyChanged(nameof(Umpp));
            }
        }
        public double Impp
        {
            get => _impp;
            set
            {
                if (_impp == value) return;
                _impp = value;
                NotifyPropertyChanged(nameof(Impp));
            }
        }
        public double Pmpp
        {
            get => _pmpp;
            set
            {
                if (_pmpp == value) return;
                _pmpp = value;
                NotifyPropertyChanged(nameof(Pmpp));
            }
        }
        /// <summary>
        /// Taken from ValidationData after the calculation; the pass/fail helpers use it as the
        /// reference (manufacturerValue) against which UocCalculated is measured.
        /// </summary>
        public double UocForAllModules
        {
            get => _uocForAllModules;
            set
            {
                if (_uocForAllModules == value) return;
                _uocForAllModules = value;
                NotifyPropertyChanged(nameof(UocForAllModules));
            }
        }
        public double IscForAllStrings
        {
            get => _iscForAllStrings;
            set
            {
                if (_iscForAllStrings == value) return;
                _iscForAllStrings = value;
                NotifyPropertyChanged(nameof(IscForAllStrings));
            }
        }
        public double UmppForAllModules
        {
            get => _umppForAllModules;
            set
            {
                if (_umppForAllModules == value) return;
                _umppForAllModules = value;
                NotifyPropertyChanged(nameof(UmppForAllModules));
            }
        }
        public double ImppForAllStrings
        {
            get => _imppForAllStrings;
            set
            {
                if (_imppForAllStrings == value) return;
                _imppForAllStrings = value;
                NotifyPropertyChanged(nameof(ImppForAllStrings));
            }
        }
        /// <summary>
        /// Reference power compared with PmppCalculated in the pass/fail helpers.
        /// </summary>
        public double PmppForAll
        {
            get => _pmppForAll;
            set
            {
                if (_pmppForAll == value) return;
                _pmppForAll = value;
                NotifyPropertyChanged(nameof(PmppForAll));
            }
        }
        /// <summary>
        /// Stored as a double because it is copied directly from InputStcData; it is only displayed
        /// here and not used in this class's arithmetic.
        /// </summary>
        public double NumberOfModulesCalculation
        {
            get => _numberOfModulesCalculation;
            set
            {
                if (_numberOfModulesCalculation == value) return;
                _numberOfModulesCalculation = value;
                NotifyPropertyChanged(nameof(NumberOfModulesCalculation));
            }
        }
        public double NumberOfStringsCalculation
        {
            get => _numberOfStringsCalculation;
            set
            {
                if (_numberOfStringsCalculation == value) return;
                _numberOfStringsCalculation = value;
                NotifyPropertyChanged(nameof(NumberOfStringsCalculation));
            }
        }
        /// <summary>
        /// Calculated counterpart of UocForAllModules; it is the calculatedValue argument when the
        /// Uoc pass/fail glyph and color are derived.
        /// </summary>
        public double UocCalculated
        {
            get => _uocCalculated;
            set
            {
                if (_uocCalculated == value) return;
                _uocCalculated = value;
                NotifyPropertyChanged(nameof(UocCalculated));
            }
        }
        public double IscCalculated
        {
            get => _iscCalculated;
            set
            {
                if (_iscCalculated == value) return;
                _iscCalculated = value;
                NotifyPropertyChanged(nameof(IscCalculated));
            }
        }
        public double UmppCalculated
        {
            get => _umppCalculated;
            set
            {
                if (_umppCalculated == value) return;
                _umppCalculated = value;
                NotifyPropertyChanged(nameof(UmppCalculated));
            }
        }
        public double ImppCalculated
        {
            get => _imppCalculated;
            set
            {
                if (_imppCalculated == value) return;
                _imppCalculated = value;
                NotifyPropertyChanged(nameof(ImppCalculated));
            }
        }
        public double PmppCalculated
        {
            get => _pmppCalculated;
            set
            {
                if (_pmppCalculated == value) return;
                _pmppCalculated = value;
                NotifyPropertyChanged(nameof(PmppCalculated));
            }
        }
        /// <summary>
        /// Per-module value read back from ValidationData; it is only displayed and takes no part
        /// in the pass/fail checks.
        /// </summary>
        public double UocCalculated1Module
        {
            get => _uocCalculated1Module;
            set
            {
                if (_uocCalculated1Module == value) return;
                _uocCalculated1Module = value;
                NotifyPropertyChanged(nameof(UocCalculated1Module));
            }
        }
        public double IscCalculated1String
        {
            get => _iscCalculated1String;
            set
            {
                if (_iscCalculated1String == value) return;
                _iscCalculated1String = value;
                NotifyPropertyChanged(nameof(IscCalculated1String));
            }
        }
        public double UmppCalculated1Module
        {
            get => _umppCalculated1Module;
            set
            {
                if (_umppCalculated1Module == value) return;
                _umppCalculated1Module = value;
                NotifyPropertyChanged(nameof(UmppCalculated1Module));
            }
        }
        public double ImppCalculated1String
        {
            get => _imppCalculated1String;
            set
            {
                if (_imppCalculated1String == value) return;
                _imppCalculated1String = value;
                NotifyPropertyChanged(nameof(ImppCalculated1String));
            }
        }
        /// <summary>
        /// Per-element power read from ValidationData for display only; the pass/fail checks use
        /// PmppCalculated instead.
        /// </summary>
        public double PmppCalculated1Element
        {
            get => _pmppCalculated1Element;
            set
            {
                if (_pmppCalculated1Element == value) return;
                _pmppCalculated1Element = value;
                NotifyPropertyChanged(nameof(PmppCalculated1Element));
            }
        }
        /// <summary>
        /// The three fill-factor values are copied from ValidationData for display and are not
        /// checked against the thresholds.
        /// </summary>
        public double Ff
        {
            get => _ff;
            set
            {
                if (_ff == value) return;
                _ff = value;
                NotifyPropertyChanged(nameof(Ff));
            }
        }
        public double FfPercentageManufacturerData
        {
            get => _ffPercentageManufacturerData;
            set
            {
                if (_ffPercentageManufacturerData == value) return;
                _ffPercentageManufacturerData = value;
                NotifyPropertyChanged(nameof(FfPercentageManufacturerData));
            }
        }
        public double FfPercentageCalculatedValues
        {
            get => _ffPercentageCalculatedValues;
            set
            {
                if (_ffPercentageCalculatedValues == value) return;
                _ffPercentageCalculatedValues = value;
                NotifyPropertyChanged(nameof(FfPercentageCalculatedValues));
            }
        }
        /// <summary>
        /// First threshold in percent, default 10, which drives every property with the suffix 10.
        /// The suffix follows the default, so after the threshold changes the name no longer
        /// matches the number.
        /// </summary>
        private double _passPercentageFirstNumber = 10;
        public double PassPercentageFirstNumber
        {
            get => _passPercentageFirstNumber;
            // Notifies first and then runs a full refresh, so the calculation is run again as
            // well, not only the pass/fail strings; assigning the same value returns early and
            // triggers nothing.
            set
            {
                if (_passPercentageFirstNumber == value) return;
                _passPercentageFirstNumber = value;
                NotifyPropertyChanged(nameof(PassPercentageFirstNumber));
                SetValidationDataControl();
            }
        }
        /// <summary>
        /// Second threshold in percent, default 5, which drives every property with the suffix 5;
        /// setting it reruns the whole refresh the same way as the first threshold.
        /// </summary>
        private double _passPercentageSecondNumber = 5;
        public double PassPercentageSecondNumber
        {
            get => _passPercentageSecondNumber;
            set
            {
                if (_passPercentageSecondNumber == value) return;
                _passPercentageSecondNumber = value;
                NotifyPropertyChanged(nameof(PassPercentageSecondNumber));
                SetValidationDataControl();
            }
        }
        /// <summary>
        /// Deviation values come ready-made from ValidationData; the glyphs and colors do not use
        /// them but recompute the relative difference from the calculated and reference values.
        /// </summary>
        public double UocDeviation
        {
            get => _uocDeviation;
            set
            {
                if (_uocDeviation == value) return;
                _uocDeviation = value;
                NotifyPropertyChanged(nameof(UocDeviation));
            }
        }
        public double IscDeviation
        {
            get => _iscDeviation;
            set
            {
                if (_iscDeviation == value) return;
                _iscDeviation = value;
                NotifyPropertyChanged(nameof(IscDeviation));
            }
        }
        public double UmppDeviation
        {
            get => _umppDeviation;
            set
            {
                if (_umppDeviation == value) return;
                _umppDeviation = value;
                NotifyPropertyChanged(nameof(UmppDeviation));
            }
        }
        public double ImppDeviation
        {
            get => _imppDeviation;
            set
            {
                if (_imppDeviation == value) return;
                _imppDeviation = value;
                NotifyPropertyChanged(nameof(ImppDeviation));
            }
        }
        public double PmppDeviation
        {
            get => _pmppDeviation;
            set
            {
                if (_pmppDeviation == value) return;
                _pmppDeviation = value;
                NotifyPropertyChanged(nameof(PmppDeviation));
            }
        }
        /// <summary>
        /// Glyph for the second threshold: "▲", "▼" or "•" from SetPassFailSign. The string setters
        /// compare ordinally, so only a different character sequence raises PropertyChanged.
        /// </summary>
        public string UocDeviationPassFail5
        {
            get => _uocDeviationPassFail5;
            set
            {
                if (string.Equals(_uocDeviationPassFail5, value, StringComparison.Ordinal)) return;
                _uocDeviationPassFail5 = value;
                NotifyPropertyChanged(nameof(UocDeviationPassFail5));
            }
        }
        public string IscDeviationPassFail5
        {
            get => _iscDeviationPassFail5;
            set
            {
                if (string.Equals(_iscDeviationPassFail5, value, StringComparison.Ordinal)) return;
                _iscDeviationPassFail5 = value;
                NotifyPropertyChanged(nameof(IscDeviationPassFail5));
            }
        }
        public string UmppDeviationPassFail5
        {
            get => _umppDeviationPassFail5;
            set
            {
                if (string.Equals(_umppDeviationPassFail5, value, StringComparison.Ordinal)) return;
                _umppDeviationPassFail5 = value;
                NotifyPropertyChanged(nameof(UmppDeviationPassFail5));
            }
        }
        public string ImppDeviationPassFail5
        {
            get => _imppDeviationPassFail5;
            set
            {
                if (string.Equals(_imppDeviationPassFail5, value, StringComparison.Ordinal)) return;
                _imppDeviationPassFail5 = value;
                NotifyPropertyChanged(nameof(ImppDeviationPassFail5));
            }
        }
        public string PmppDeviationPassFail5
        {
            get => _pmppDeviationPassFail5;
            set
            {
                if (string.Equals(_pmppDeviationPassFail5, value, StringComparison.Ordinal)) return;
                _pmppDeviationPassFail5 = value;
                NotifyPropertyChanged(nameof(PmppDeviationPassFail5));
            }
        }
        /// <summary>
        /// Glyph for the first threshold, computed from the same pair of values as the suffix 5
        /// glyph but with PassPercentageFirstNumber.
        /// </summary>
        public string UocDeviationPassFail10
        {
            get => _uocDeviationPassFail10;
            set
            {
                if (string.Equals(_uocDeviationPassFail10, value, StringComparison.Ordinal)) return;
                _uocDeviationPassFail10 = value;
                NotifyPropertyChanged(nameof(UocDeviationPassFail10));
            }
        }
        public string IscDeviationPassFail10
        {
            get => _iscDeviationPassFail10;
            set
            {
                if (string.Equals(_iscDeviationPassFail10, value, StringComparison.Ordinal)) return;
                _iscDeviationPassFail10 = value;
                NotifyPropertyChanged(nameof(IscDeviationPassFail10));
            }
        }
        public string UmppDeviationPassFail10
        {
            get => _umppDeviationPassFail10;
            set
            {
                if (string.Equals(_umppDeviationPassFail10, value, StringComparison.Ordinal)) return;
                _umppDeviationPassFail10 = value;
                NotifyPropertyChanged(nameof(UmppDeviationPassFail10));
            }
        }
        public string ImppDeviationPassFail10
        {
            get => _imppDeviationPassFail10;
            set
            {
                if (string.Equals(_imppDeviationPassFail10, value, StringComparison.Ordinal)) return;
                _imppDeviationPassFail10 = value;
                NotifyPropertyChanged(nameof(ImppDeviationPassFail10));
            }
        }
        public string PmppDeviationPassFail10
        {
            get => _pmppDeviationPassFail10;
            set
            {
                if (string.Equals(_pmppDeviationPassFail10, value, StringComparison.Ordinal)) return;
                _pmppDeviationPassFail10 = value;
                NotifyPropertyChanged(nameof(PmppDeviationPassFail10));
            }
        }
        /// <summary>
        /// Color name for the second threshold from SetPassFailBackground: "Red" when the deviation
        /// exceeds the threshold in either direction, otherwise "LawnGreen".
        /// </summary>
        public string UocBackgroundPassFail5
        {
            get => _uocBackgroundPassFail5;
            set
            {
                if (string.Equals(_uocBackgroundPassFail5, value, StringComparison.Ordinal)) return;
                _uocBackgroundPassFail5 = value;
                NotifyPropertyChanged(nameof(UocBackgroundPassFail5));
            }
        }
        public string IscBackgroundPassFail5
        {
            get => _iscBackgroundPassFail5;
            set
            {
                if (string.Equals(_iscBackgroundPassFail5, value, StringComparison.Ordinal)) return;
                _iscBackgroundPassFail5 = value;
                NotifyPropertyChanged(nameof(IscBackgroundPassFail5));
            }
        }
        public string UmppBackgroundPassFail5
        {
            get => _umppBackgroundPassFail5;
            set
            {
                if (string.Equals(_umppBackgroundPassFail5, value, StringComparison.Ordinal)) return;
                _umppBackgroundPassFail5 = value;
                NotifyPropertyChanged(nameof(UmppBackgroundPassFail5));
            }
        }
        public string ImppBackgroundPassFail5
        {
            get => _imppBackgroundPassFail5;
            set
            {
                if (string.Equals(_imppBackgroundPassFail5, value, StringComparison.Ordinal)) return;
                _imppBackgroundPassFail5 = value;
                NotifyPropertyChanged(nameof(ImppBackgroundPassFail5));
            }
        }
        public string PmppBackgroundPassFail5
        {
            get => _pmppBackgroundPassFail5;
            set
            {
                if (string.Equals(_pmppBackgroundPassFail5, value, StringComparison.Ordinal)) return;
                _pmppBackgroundPassFail5 = value;
                NotifyPropertyChanged(nameof(PmppBackgroundPassFail5));
            }
        }
        /// <summary>
        /// Color name for the first threshold; a value can be "LawnGreen" here and "Red" under the
        /// second threshold when the deviation falls between the two percentages.
        /// </summary>
        public string UocBackgroundPassFail10
        {
            get => _uocBackgroundPassFail10;
            set
            {
                if (string.Equals(_uocBackgroundPassFail10, value, StringComparison.Ordinal)) return;
                _uocBackgroundPassFail10 = value;
                NotifyPropertyChanged(nameof(UocBackgroundPassFail10));
            }
        }
        public string IscBackgroundPassFail10
        {
            get => _iscBackgroundPassFail10;
            set
            {
                if (string.Equals(_iscBackgroundPassFail10, value, StringComparison.Ordinal)) return;
                _iscBackgroundPassFail10 = value;
                NotifyPropertyChanged(nameof(IscBackgroundPassFail10));
            }
        }
        public string UmppBackgroundPassFail10
        {
            get => _umppBackgroundPassFail10;
            set
            {
                if (string.Equals(_umppBackgroundPassFail10, value, StringComparison.Ordinal)) return;
                _umppBackgroundPassFail10 = value;
                NotifyPropertyChanged(nameof(UmppBackgroundPassFail10));
            }
        }
        public string ImppBackgroundPassFail10
        {
            get => _imppBackgroundPassFail10;
            set
            {
                if (string.Equals(_imppBackgroundPassFail10, value, StringComparison.Ordinal)) return;
                _imppBackgroundPassFail10 = value;
                NotifyPropertyChanged(nameof(ImppBackgroundPassFail10));
            }
        }
        public string PmppBackgroundPassFail10
        {
            get => _pmppBackgroundPassFail10;
            set
            {
                if (string.Equals(_pmppBackgroundPassFail10, value, StringComparison.Ordinal)) return;
                _pmppBackgroundPassFail10 = value;
                NotifyPropertyChanged(nameof(PmppBackgroundPassFail10));
            }
        }

        /// <summary>
        /// Assigned first in the constructor because the constructor's own catch block logs through
        /// it.
        /// </summary>
        private readonly IIonLogger _logger;
        
        /// <summary>
        /// The two view models are stored before SetValidationDataControl runs at the end, because
        /// that method reads from both of them.
        /// </summary>
        public ValidationDataControlViewModel(InputStcControlViewModel inputStcControlViewModel,
            ChartStcControlViewModel chartStcControlViewModel, IIonLogger logger)
        {
            _logger = logger;
            _inputStcControlViewModel = inputStcControlViewModel;
            _chartStcControlViewModel = chartStcControlViewModel;
            // The model comes from the container rather than a constructor parameter; Get() is
            // called once here, and its result is reused for every later refresh.
            var validationData = DiResolver.DiResolve<IValidationData>();
            try
            {
                ValidationData = validationData.Get();
            }
            catch (Exception e)
            {
                // Loading failures are treated as fatal: log, show the corrupted-file message
                // modally, then Environment.Exit(1) ends the process, so the refresh below never
                // runs without a model.
                _logger.Error("ValidationData not set correctly: " + e);
                var customMessageBox = new CustomMessageBox(translation.MessageBox_CorruptedFile, CustomMessageBoxType.Ok);
                customMessageBox.ShowDialog();
                Environment.Exit(1);
            }
            // Fills all displayed properties once at construction so the view starts with data,
            // without waiting for Update or a threshold change.
            SetValidationDataControl();
        }

        /// <summary>
        /// Public refresh entry point; it does the same work as changing a threshold, rereading
        /// inputs and recalculating everything.
        /// </summary>
        public void Update()
        {
            SetValidationDataControl();
        }

        /// <summary>
        /// Order matters: inputs are copied first, then the calculation runs, then its results are
        /// copied, and only then are the glyphs and colors derived. The pass/fail helpers read the
        /// view-model properties just assigned, not ValidationData, so moving them earlier would
        /// compare stale values.
        /// </summary>
        public void SetValidationDataControl()
        {
            try
            {
                // InputStcData is read again for each field, so all seven values reflect the input
                // view model's state at the moment of this call.
                Uoc = _inputStcControlViewModel.InputStcData.Uoc;
                Isc = _inputStcControlViewModel.InputStcData.Isc;
                Umpp = _inputStcControlViewModel.InputStcData.Umpp;
                Impp = _inputStcControlViewModel.InputStcData.Impp;
                Pmpp = _inputStcControlViewModel.InputStcData.Pmpp;
                NumberOfModulesCalculation = _inputStcControlViewModel.InputStcData.NumberOfModulesCalculation;
                NumberOfStringsCalculation = _inputStcControlViewModel.InputStcData.NumberOfStringsCalculation;
                // This inner try only catches calculation errors: they are logged and shown in a
                // modal dialog, and execution continues, so the properties below are copied from
                // whatever ValidationData holds after the failed call.
                try
                {
                    // The same ValidationData instance is passed in on every refresh, and the
                    // results are read back from it below, so the calculation reaches the view
                    // only through this object.
                    CalculationValidationData.CalculateAndSetValidationData(_inputStcControlViewModel.InputStcData,
                    _chartStcControlViewModel.ChartStcData, ValidationData);
                }
                catch (Exception e)
                {
                    _logger.Error("Error in CalculationValidationData with message: " + e);
                    var customMessageBox = new CustomMessageBox(translation.MessageBox_CalculationError, CustomMessageBoxType.Ok);
                    customMessageBox.ShowDialog();
                }

                // Any exception from here to the end of the try, or while reading the inputs
                // above, reaches the outer catch and ends the process.
                UocForAllModules = ValidationData.UocForAllModules;
                IscForAllStrings = ValidationData.IscForAllStrings;
                UmppForAllModules = ValidationData.UmppForAllModules;
                ImppForAllStrings = ValidationData.ImppForAllStrings;
                PmppForAll = ValidationData.PmppForAll;
                UocCalculated = ValidationData.UocCalculated;
                IscCalculated = ValidationData.IscCalculated;
                UmppCalculated = ValidationData.UmppCalculated;
                ImppCalculated = ValidationData.ImppCalculated;
                PmppCalculated = ValidationData.PmppCalculated;
                UocCalculated1Module = ValidationData.UocCalculated1Module;
                IscCalculated1String = ValidationData.IscCalculated1String;
                UmppCalculated1Module = ValidationData.UmppCalculated1Module;
                ImppCalculated1String = ValidationData.ImppCalculated1String;
                PmppCalculated1Element = ValidationData.PmppCalculated1Element;
                UocDeviation = ValidationData.UocDeviation;
                IscDeviation = ValidationData.IscDeviation;
                UmppDeviation = ValidationData.UmppDeviation;
                ImppDeviation = ValidationData.ImppDeviation;
                PmppDeviation = ValidationData.PmppDeviation;
                Ff = ValidationData.Ff;
                FfPercentageManufacturerData = ValidationData.FfPercentageManufacturerData;
                FfPercentageCalculatedValues = ValidationData.FfPercentageCalculatedValues;

                // Each quantity gets four strings: glyph and color for the first threshold, and
                // glyph and color for the second. Calculated value and reference are passed in the
                // same order in all four calls.
                UocDeviationPassFail10 =
                    SetPassFailSign(UocCalculated, UocForAllModules, PassPercentageFirstNumber);
                UocDeviationPassFail5 =
                    SetPassFailSign(UocCalculated, UocForAllModules, PassPercentageSecondNumber);
                UocBackgroundPassFail10 =
                    SetPassFailBackground(UocCalculated, UocForAllModules, PassPercentageFirstNumber);
                UocBackgroundPassFail5 =
                    SetPassFailBackground(UocCalculated, UocForAllModules, PassPercentageSecondNumber);

                // Isc is compared with the all-strings reference, using the same threshold pairing
                // as Uoc.
                IscDeviationPassFail10 =
                    SetPassFailSign(IscCalculated, IscForAllStrings, PassPercentageFirstNumber);
                IscDeviationPassFail5 =
                    SetPassFailSign(IscCalculated, IscForAllStrings, PassPercentageSecondNumber);
                IscBackgroundPassFail10 =
                    SetPassFailBackground(IscCalculated, IscForAllStrings, PassPercentageFirstNumber);
                IscBackgroundPassFail5 =
                    SetPassFailBackground(IscCalculated, IscForAllStrings, PassPercentageSecondNumber);

                // Umpp uses the all-modules reference, as Uoc does.
                UmppDeviationPassFail10 =
                    SetPassFailSign(UmppCalculated, UmppForAllModules, PassPercentageFirstNumber);
                UmppDeviationPassFail5 =
                    SetPassFailSign(UmppCalculated, UmppForAllModules, PassPercentageSecondNumber);
                UmppBackgroundPassFail10 =
                    SetPassFailBackground(UmppCalculated, UmppForAllModules, PassPercentageFirstNumber);
                UmppBackgroundPassFail5 =
                    SetPassFailBackground(UmppCalculated, UmppForAllModules, PassPercentageSecondNumber);

                // Impp uses the all-strings reference, as Isc does.
                ImppDeviationPassFail10 =
                    SetPassFailSign(ImppCalculated, ImppForAllStrings, PassPercentageFirstNumber);
                ImppDeviationPassFail5 =
                    SetPassFailSign(ImppCalculated, ImppForAllStrings, PassPercentageSecondNumber);
                ImppBackgroundPassFail10 =
                    SetPassFailBackground(ImppCalculated, ImppForAllStrings, PassPercentageFirstNumber);
                ImppBackgroundPassFail5 =
                    SetPassFailBackground(ImppCalculated, ImppForAllStrings, PassPercentageSecondNumber);

                // Power uses PmppForAll as its reference; the per-element power plays no part
                // here.
                PmppDeviationPassFail10 =
                    SetPassFailSign(PmppCalculated, PmppForAll, PassPercentageFirstNumber);
                PmppDeviationPassFail5 =
                    SetPassFailSign(PmppCalculated, PmppForAll, PassPercentageSecondNumber);
                PmppBackgroundPassFail10 =
                    SetPassFailBackground(PmppCalculated, PmppForAll, PassPercentageFirstNumber);
                PmppBackgroundPassFail5 =
                    SetPassFailBackground(PmppCalculated, PmppForAll, PassPercentageSecondNumber);
            }
            catch (Exception e)
            {
                // Unlike calculation errors, errors here are fatal: after the modal message,
                // Environment.Exit(1) ends the process instead of leaving the view half-filled.
                _logger.Error("Error in setting ValidationData model to viewModel properties: " + e);
                var customMessageBox = new CustomMessageBox(translation.MessageBox_CorruptedFile, CustomMessageBoxType.Ok);
                customMessageBox.ShowDialog();
                Environment.Exit(1);
            }
        }

        /// <summary>
        /// Relative deviation in percent, divided by the reference value. Example with threshold 5
        /// and reference 100: 106 gives 6 &gt; 5, so "▲"; 94 gives -6 first and then 6 &gt; 5, so
        /// "▼"; 105 gives exactly 5, which is not greater, so "•". With doubles a zero reference
        /// throws nothing: a positive calculated value yields +Infinity and "▲", and two zeros
        /// yield NaN, which fails both comparisons and gives "•".
        /// </summary>
        private static string SetPassFailSign(double calculatedValue, double manufacturerValue, double percentageCriteria)
        {
            return 100 * ((calculatedValue - manufacturerValue) / manufacturerValue) > percentageCriteria ? @"▲" :
                100 * ((manufacturerValue - calculatedValue) / manufacturerValue) > percentageCriteria ? @"▼" : @"•";
        }

        /// <summary>
        /// Uses the same two comparisons as SetPassFailSign, so "Red" appears exactly when that
        /// method returns an arrow and "LawnGreen" when it returns "•"; with reference 100 and
        /// threshold 10, a calculated value of 89 or 111 is "Red" and 90 to 110 is "LawnGreen".
        /// </summary>
        private static string SetPassFailBackground(double calculatedValue, double manufacturerValue,
            double percentageCriteria)
        {
            return 100 * ((calculatedValue - manufacturerValue) / manufacturerValue) > percentageCriteria ? "Red" :
                100 * ((manufacturerValue - calculatedValue) / manufacturerValue) > percentageCriteria ? "Red" :
                "LawnGreen";
        }
    }
}
