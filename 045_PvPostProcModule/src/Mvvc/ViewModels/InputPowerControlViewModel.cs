/*
 * Exposes the fields of an InputPowerData model as change-notifying properties for a view, and
 * runs the input power calculation once, during construction. The constructor resolves an
 * IInputPowerData service through DiResolver and asks it for the model that matches the given
 * panel data. SetInputPowerControl then copies the measured values into the properties. When an
 * STC input view model is present, its data and the chart view model's data go with the model into
 * CalculationInputPower.Calculate, and the Umpp, Pmpp and Nmppt values are read back from the
 * model afterwards. Failures are logged and shown in a message box; this class does not rethrow
 * them.
 */
using PvPostProcModule.BaseViewModel;
using PvPostProcModule.Models.ImportDataModels;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Mvvc.Command;
using PvPostProcModule.Mvvc.Enums;
using PvPostProcModule.Mvvc.Views.Windows;
using PvPostProcModule.Services.Delegates;
using Ion.Tools.IonLogger;
using PvPostProcModule.Interfaces;
using PvPostProcModule.Interfaces.InputPowerData;
using PvPostProcModule.Translations;
using Serilog;
using System;
using PvPostProcModule.Services;
using PvPostProcModule.Services.ServiceInputPower;

namespace PvPostProcModule.Mvvc.ViewModels
{
    public class InputPowerControlViewModel : BaseVM
    {
        /// <summary>
        /// Checked for null before use; when it is null, the STC-derived properties and the
        /// calculation are skipped.
        /// </summary>
        private readonly InputStcControlViewModel _inputStcControlViewModel;
        /// <summary>
        /// Read only inside the calculation's own try block, so a null here shows up as a
        /// calculation error message rather than a loading error.
        /// </summary>
        private readonly ChartStcControlViewModel _chartStcControlViewModel;
        private readonly IIonLogger _logger;

        private InputPowerData? _inputPowerData;
        /// <summary>
        /// Stays null until the constructor's service call succeeds; the null-forgiving getter then
        /// returns null, and reading its members in SetInputPowerControl throws into that method's
        /// outer catch.
        /// </summary>
        public InputPowerData InputPowerData
        {
            get => _inputPowerData!;
            set
            {
                // Equals(object, object) treats two nulls as equal and otherwise uses the model's
                // own Equals, so assigning the same instance raises no notification.
                if (Equals(_inputPowerData, value)) return;
                _inputPowerData = value;
                NotifyPropertyChanged(nameof(InputPowerData));
            }
        }

        private string? _instrumentModel;
        public string InstrumentModel
        {
            get => _instrumentModel!;
            set
            {
                // string.Equals compares by ordinal value and accepts nulls, so setting identical
                // text, or null over null, raises no PropertyChanged.
                if (string.Equals(_instrumentModel, value)) return;
                _instrumentModel = value;
                NotifyPropertyChanged(nameof(InstrumentModel));
            }
        }

        private string? _testObject;
        public string TestObject
        {
            get => _testObject!;
            set
            {
                if (string.Equals(_testObject, value)) return;
                _testObject = value;
                NotifyPropertyChanged(nameof(TestObject));
            }
        }

        /// <summary>
        /// Holds the panel's date and time joined by a tab character.
        /// </summary>
        private string? _dateAndTimePanel;
        public string DateAndTimePanel
        {
            get => _dateAndTimePanel!;
            set
            {
                if (string.Equals(_dateAndTimePanel, value)) return;
                _dateAndTimePanel = value;
                NotifyPropertyChanged(nameof(DateAndTimePanel));
            }
        }

        /// <summary>
        /// Same format as DateAndTimePanel but taken from the STC input data; stays null when no
        /// STC view model was given.
        /// </summary>
        private string? _dateAndTimeIu;
        public string DateAndTimeIu
        {
            get => _dateAndTimeIu!;
            set
            {
                if (string.Equals(_dateAndTimeIu, value)) return;
                _dateAndTimeIu = value;
                NotifyPropertyChanged(nameof(DateAndTimeIu));
            }
        }

        private string? _shortModuleName;
        public string ShortModuleName 
        {
            get => _shortModuleName!;
            set
            {
                if (string.Equals(_shortModuleName, value)) return;
                _shortModuleName = value;
                NotifyPropertyChanged(nameof(ShortModuleName));
            }
        }

        private double _uwp;
        public double Uwp 
        {
            get => _uwp;
            set
            {
                // Exact == comparison: any change in value raises a notification, and because NaN
                // never equals itself, assigning NaN notifies every time.
                if (_uwp == value) return;
                _uwp = value;
                NotifyPropertyChanged(nameof(Uwp));
            }
        }

        private double _iwp;
        public double Iwp 
        {
            get => _iwp;
            set
            {
                if (_iwp == value) return;
                _iwp = value;
                NotifyPropertyChanged(nameof(Iwp));
            }
        }

        private double _pwp;
        public double Pwp 
        {
            get => _pwp;
            set
            {
                if (_pwp == value) return;
                _pwp = value;
                NotifyPropertyChanged(nameof(Pwp));
            }
        }

        private double _n1;
        public double N1 
        {
            get => _n1;
            set
            {
                if (_n1 == value) return;
                _n1 = value;
                NotifyPropertyChanged(nameof(N1));
            }
        }

        private double _n2;
        public double N2 
        {
            get => _n2;
            set
            {
                if (_n2 == value) return;
                _n2 = value;
                NotifyPropertyChanged(nameof(N2));
            }
        }

        private double _irradiance;
        public double Irradiance 
        {
            get => _irradiance;
            set
            {
                if (_irradiance == value) return;
                _irradiance = value;
                NotifyPropertyChanged(nameof(Irradiance));
            }
        }

        private double _moduleTemp;
        public double ModuleTemp 
        {
            get => _moduleTemp;
            set
            {
                if (_moduleTemp == value) return;
                _moduleTemp = value;
                NotifyPropertyChanged(nameof(ModuleTemp));
            }
        }

        private int _tCellCorrection;
        public int TCellCorrection 
        {
            get => _tCellCorrection;
            set
            {
                if (_tCellCorrection == value) return;
                _tCellCorrection = value;
                NotifyPropertyChanged(nameof(TCellCorrection));
            }
        }

        private double? _numberOfModulesInStrings;
        public double? NumberOfModulesInStrings 
        {
            get => _numberOfModulesInStrings;
            set
            {
                // The nullable values are boxed for Equals, so null over null is a no-op, while
                // null to 0 notifies.
                if (Equals(_numberOfModulesInStrings, value)) return;
                _numberOfModulesInStrings = value;
                NotifyPropertyChanged(nameof(NumberOfModulesInStrings));
            }
        }

        private double? _numberOfParallelStrings;
        public double? NumberOfParallelStrings 
        {
            get => _numberOfParallelStrings;
            set
            {
                if (Equals(_numberOfParallelStrings, value)) return;
                _numberOfParallelStrings = value;
                NotifyPropertyChanged(nameof(NumberOfParallelStrings));
            }
        }

        private double _umpp;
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

        private double _pmpp;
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

        private double _nmppt;
        public double Nmppt        
        {
            get => _nmppt;
            set
            {
                if (_nmppt == value) return;
                _nmppt = value;
                NotifyPropertyChanged(nameof(Nmppt));
            }
        }

        /// <summary>
        /// The panel data is only handed to the resolved service; the STC and chart view models are
        /// kept for the calculation in SetInputPowerControl.
        /// </summary>
        public InputPowerControlViewModel(PanelData instrumentPanelData, 
                                          InputStcControlViewModel inputStcControlViewModel,
                                          ChartStcControlViewModel chartStcControlViewModel, 
                                          IIonLogger logger)
        {
            // Assigned before the try so that the catch below can still log if resolving the
            // service or loading the model fails.
            _logger = logger;
            try
            {
                _inputStcControlViewModel = inputStcControlViewModel;
                _chartStcControlViewModel = chartStcControlViewModel;
                // Resolved here from DiResolver; its Get maps the panel data to the model that
                // every property below is copied from.
                IInputPowerData inputPowerData = DiResolver.DiResolve<IInputPowerData>();
                InputPowerData = inputPowerData.Get(instrumentPanelData);
            }
            catch (Exception e)
            {
                _logger.Error("InputPowerData not set correctly: " + e);
                // The error is reported but not rethrown, so execution goes on to
                // SetInputPowerControl, which can then show a second, loading-error box while the
                // model is still null.
                CustomMessageBox customMessageBox = new(translation.MessageBox_CalculationError, Enums.Enums.CustomMessageBoxType.Ok);
                customMessageBox.ShowDialog();
            }
            // true selects the full copy; this is the only call in the class that passes it.
            SetInputPowerControl(true);
        }

        /// <summary>
        /// Passes false, which skips the whole copy block in SetInputPowerControl, so no property
        /// is reassigned and the calculation is not run again.
        /// </summary>
        public void Update() => SetInputPowerControl(false);

        /// <summary>
        /// Copies model values into the bound properties in a fixed order: measured values first,
        /// then the STC-derived counts, then the calculation, then its results. Nested catch blocks
        /// keep the two failure paths apart. A calculation failure still lets the later assignments
        /// run. Any other failure abandons the rest of the copy.
        /// </summary>
        private void SetInputPowerControl(bool updateIndicator)
        {
            try
            {
                if (updateIndicator)
                {
                    InstrumentModel = InputPowerData.InstrumentModel;
                    TestObject = InputPowerData.TestObject;
                    // Date and time are concatenated with a tab between them; under string
                    // concatenation, a null part becomes empty text.
                    DateAndTimePanel = InputPowerData.Date + "\t" + InputPowerData.Time;
                    ShortModuleName = InputPowerData.ShortModuleName;
                    Uwp = InputPowerData.Uwp;
                    Iwp = InputPowerData.Iwp;
                    Pwp = InputPowerData.Pwp;
                    N1 = InputPowerData.N1;
                    N2 = InputPowerData.N2;
                    Irradiance = InputPowerData.Irradiance;
                    ModuleTemp = InputPowerData.ModuleTemp;
                    TCellCorrection = InputPowerData.TCellCorrection;
                    // Without an STC view model, the STC date, the string counts and the
                    // calculation are all skipped, and those properties keep their defaults.
                    if(_inputStcControlViewModel != null)
                    {
                        DateAndTimeIu = _inputStcControlViewModel.InputStcData.Date + "\t" + _inputStcControlViewModel.InputStcData.Time;
                        NumberOfModulesInStrings = _inputStcControlViewModel.InputStcData.NumberOfModulesCalculation;
                        NumberOfParallelStrings = _inputStcControlViewModel.InputStcData.NumberOfStringsCalculation;
                        // Inner try: a failed calculation is logged and reported, and the Umpp,
                        // Pmpp and Nmppt assignments below still run.
                        try
                        {
                            CalculationInputPower.Calculate(_inputStcControlViewModel.InputStcData, _chartStcControlViewModel.ChartStcData, InputPowerData);
                        }
                        catch (Exception e)
                        {
                            _logger.Error("Error in CalculationInputPower with message: " + e);
                            CustomMessageBox customMessageBox = new(translation.MessageBox_CalculationError, Enums.Enums.CustomMessageBoxType.Ok);
                            customMessageBox.ShowDialog();
                        }
                        // Read only after Calculate, so any results it stored on the model are
                        // picked up; after a failure, whatever the model already held is shown.
                        Umpp = InputPowerData.Umpp;
                        Pmpp = InputPowerData.Pmpp;
                        Nmppt = InputPowerData.Nmppt;
                    }
                }
            }
            catch (Exception ex)
            {
                // Reached when any step outside the inner calculation try throws, for example when
                // the model is null; properties assigned before the failure keep their new values.
                _logger.Error("Error in setting InputPowerData model to viewModel properties: " + ex);
                CustomMessageBox customMessageBox = new(translation.MessageBox_LoadingMeasurementError, Enums.Enums.CustomMessageBoxType.Ok);
                customMessageBox.ShowDialog();
            }
        }
    }
}
