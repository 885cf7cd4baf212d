/*
 * Links a power-versus-voltage chart to a slider and to a text box where the user types a voltage.
 * The constructor builds the slider with OnSliderValueChanged as its callback, builds the display
 * manager over the shared PlotManager and PowerData, and then calls SetChart. SetChart computes
 * the curve, sets up the chart elements and the slider, and redraws the plot. After that, moving
 * the slider, typing into UManualInput or changing the window width all lead to
 * SetVerticalLineAndUChartValue. That method moves the vertical line, refreshes the shown values
 * and places the crossing point at the nearest interpolated sample.
 */
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using Ion.Tools.IonLogger;
using PvPostProcModule.Models.Enums;
using PvPostProcModule.Models.PowerModels;
using PvPostProcModule.Mvvc.Helper;
using PvPostProcModule.Mvvc.Models;
using PvPostProcModule.Mvvc.Validation;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using PvPostProcModule.Services.ServicePower;
using PvPostProcModule.Translations;

namespace PvPostProcModule.Mvvc.ViewModels;

public class ChartPowerViewModel : ValidationViewModelBase
{
    private readonly IIonLogger _logger;

    /// <summary>
    /// Smallest change in WindowResizeHeight that counts as a new value and raises a notification.
    /// </summary>
    private const double Tolerance = 0.00001; 
    /// <summary>
    /// Created at field initialisation, so it exists before the constructor passes it to the
    /// display manager and reads its X axis in SetChart.
    /// </summary>
    private PlotManager _plotManager = new PlotManager();
    private SliderInteractionModel _sliderInteraction;
    private PowerChartDisplayManagerModel _powerChartDisplayManagerModel;
    private double _windowResizeHeight;
    private double _windowResizeWidth;
    private string _uManualInput;

    public PowerData PowerData { get; set; }

    public PlotManager PlotManager
    {
        get => _plotManager;
        set
        {
            if (_plotManager != value)
            {
                _plotManager = value;
                RaisePropertyChanged();
            }
        }
    }

    public SliderInteractionModel SliderInteraction
    {
        get => _sliderInteraction;
        set
        {
            if (_sliderInteraction != value)
            {
                _sliderInteraction = value;
                RaisePropertyChanged();
            }
        }
    }

    public PowerChartDisplayManagerModel PowerChartDisplayManagerModel
    {
        get => _powerChartDisplayManagerModel;
        set
        {
            if (_powerChartDisplayManagerModel != value)
            {
                _powerChartDisplayManagerModel = value;
                RaisePropertyChanged();
            }
        }
    }

    public double WindowResizeHeight
    {
        get => _windowResizeHeight;
        set
        {
            if (Math.Abs(_windowResizeHeight - value) > Tolerance)
            {
                _windowResizeHeight = value;
                RaisePropertyChanged();
            }
        }
    }

    public double WindowResizeWidth
    {
        get => _windowResizeWidth;
        set
        {
            // Unlike the height, every assignment raises a notification and recomputes, because
            // the vertical line's position depends on the width.
            _windowResizeWidth = value;
            RaisePropertyChanged();

            SetVerticalLineAndUChartValue();
        }
    }

    /// <summary>
    /// Turns typed text into a slider position. Text that is empty or fails the regex puts the
    /// slider at 0, and a value above the X axis maximum puts it at that maximum. A valid value is
    /// scaled by the voltage prefix factor. For example, if Factor were 1000, typing "0.5" would
    /// set SliderValue to 500.
    /// </summary>
    public string UManualInput
    {
        get => _uManualInput;
        set
        {
            // Errors from the previous input are cleared first, so only the current text's errors
            // remain.
            ClearErrors();

            value = Validation.Validation.TrimPrecedingZeros(value);

            _uManualInput = value;

            value = Validation.Validation.TakeValidRegexGroup(value, Validation.Validation.PositiveDecimalRegex);

            _uManualInput = value;

            // A trailing decimal point records an error, but processing continues, so the slider
            // can still follow the digits typed so far.
            if (!string.IsNullOrEmpty(value) && value.Last() == '.') AddError(Translation.Validation_MustBeNumber);

            // A lone minus sign leaves the slider where it was.
            if (value == "-")
            {
                AddError(Translation.Validation_MustBeNumber ?? "");
                return;
            }

            // Empty text also ends here: InputMatchesRegex clears the backing store and returns
            // false, so the slider drops to 0.
            if (!InputMatchesRegex(value, ref _uManualInput, Validation.Validation.PositiveDecimalRegex))
            {
                SliderInteraction.SliderValue = 0;
                RaisePropertyChanged();
                return;
            }

            var tempNumber = Convert.ToDouble(value, CultureInfo.InvariantCulture);

            // XAxis.Maximum is in the same units as the typed value, because it is compared before
            // scaling and multiplied by Factor only when clamping.
            if (!IsWithinBoundaries(tempNumber, PvPostProcModule.Mvvc.Enums.AllowedValues.NonNegative, true,
                    PlotManager.XAxis.Maximum))
            {
                SliderInteraction.SliderValue = PlotManager.XAxis.Maximum * PowerData.ChartPowerData.VoltagePrefix.Factor;
                RaisePropertyChanged();
                return;
            }

            SliderInteraction.SliderValue = Math.Round(tempNumber * PowerData.ChartPowerData.VoltagePrefix.Factor, Validation.Validation.Precision);
            RaisePropertyChanged();
        }
    }

    public ChartPowerViewModel(PowerData powerData, IIonLogger logger)
    {
        PowerData = powerData;
        _logger = logger;
        SliderInteraction = new SliderInteractionModel(OnSliderValueChanged);
        // Both SliderInteraction and this manager must exist before SetChart, which uses both.
        PowerChartDisplayManagerModel = new PowerChartDisplayManagerModel(PlotManager, powerData);
        
        SetChart(PowerData);
    }

    public void SetChart(PowerData powerData)
    {
        // An empty measurement list skips the calculation, but the chart elements and slider are
        // still set up, with this flag set to false.
        bool isDataCalculatedSuccessfully = true;
        try
        {
            // Check, if the list of measured points is empty
            if (powerData.StcData.IuCurveData.MeasurementData.MeasDataList.IList.Count == 0)
            {
                isDataCalculatedSuccessfully = false;
            }
            else
            {
                // Calculate the list of P and u values
                Services.ServicePower.CalculationChartPower.Calculate(powerData);
            }

            // Visible data sets, points
            PowerChartDisplayManagerModel.InitializeChartElements(isDataCalculatedSuccessfully);

            // Slider initialization
            SliderInteraction.ConfigureSlider(PlotManager.XAxis.Maximum, PowerData.ChartPowerData.VoltagePrefix.Factor);

            // Disable the slider if there are too few points
            if (!isDataCalculatedSuccessfully)
            {
                SliderInteraction.IsEnabled = false;
            }

            PlotManager.PlotModel.InvalidatePlot(true);
        }
        catch (Exception e)
        {
            // The chart of the custom control was probably not initialized
            _logger.Error($"ChartStc plot invalidation error: {e}");

            HelperClass.ShowCustomMessageBox(Translation.MessageBox_CalculationError,
                PvPostProcModule.Mvvc.Enums.Enums.CustomMessageBoxType.Ok);
        }
    }

    /// <summary>
    /// Runs through the callback that SliderInteraction received in the constructor, and redraws
    /// after the values are updated.
    /// </summary>
    private void OnSliderValueChanged()
    {
        SetVerticalLineAndUChartValue();

        PlotManager.PlotModel.InvalidatePlot(true);
    }

    /// <summary>
    /// The order is line position, then displayed values, then crossing point. All three read the
    /// current SliderValue.
    /// </summary>
    private void SetVerticalLineAndUChartValue()
    {
        UpdateVerticalLineTransform();
        UpdateChartValues();
        UpdateCrossingPoint();
    }

    private void UpdateVerticalLineTransform()
    {
        SliderInteraction.UpdateVerticalLineTransform(WindowResizeWidth);
    }

    private void UpdateChartValues()
    {
        PowerChartDisplayManagerModel.SetValues(SliderInteraction.SliderValue);

        // Converts the slider position back to input units, the inverse of the scaling in
        // UManualInput.
        SliderInteraction.UChartValue = SliderInteraction.SliderValue / PowerData.ChartPowerData.VoltagePrefix.Factor;
    }

    /// <summary>
    /// Hides the crossing point when UList is empty, because FindClosestIndex then returns -1.
    /// IList and PList are read at the same index as UList, so they are expected to be parallel to
    /// it and at least as long.
    /// </summary>
    private void UpdateCrossingPoint()
    {
        var closestIndex = FindClosestIndex(PowerData.ChartPowerData.InterpolatedPDataList.UList, SliderInteraction.SliderValue);
        if (closestIndex < 0 || closestIndex >= PowerData.ChartPowerData.InterpolatedPDataList.UList.Count)
        {
            PowerData.ChartPowerData.CrossingPointVisibility = false;
        }
        else
        {
            if (PowerData.ChartPowerData.InterpolatedPDataList.UList.Count > 0 &&
                PowerData.ChartPowerData.InterpolatedPDataList.IList.Count > 0 &&
                PowerData.ChartPowerData.InterpolatedPDataList.PList.Count > 0)
            {
                PowerData.ChartPowerData.CrossingPositionU = PowerData.ChartPowerData.InterpolatedPDataList.UList[closestIndex];
            }
        
            PowerData.ChartPowerData.CrossingPositionI = PowerData.ChartPowerData.InterpolatedPDataList.IList[closestIndex];
            PowerData.ChartPowerData.CrossingPositionP = PowerData.ChartPowerData.InterpolatedPDataList.PList[closestIndex];
            PowerData.ChartPowerData.CrossingPointVisibility = true;
        }
    }

    /// <summary>
    /// Returns the index of the element nearest to targetValue, or -1 for an empty list. On a tie,
    /// MinBy keeps the first element. For example, for [0, 1, 2] and a target of 1.5, the result is
    /// 1.
    /// </summary>
    private static int FindClosestIndex(List<double> list, double targetValue)
    {
        var closestIndex = list
            .Select((value, index) => new { Value = value, Index = index })
            .MinBy(item => Math.Abs(item.Value - targetValue))?.Index;

        return closestIndex ?? -1;
    }

    /// <summary>
    /// Non-blank text returns whether it matches the regex and clears backingStore when it does
    /// not. Blank or null text always returns false: it adds a mandatory-field error if mandatory
    /// is set, and otherwise clears backingStore.
    /// </summary>
    private bool InputMatchesRegex(string? value, ref string? backingStore,
        Regex regex, bool mandatory = false,
        [CallerMemberName] string? callerName = null)
    {
        if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
        {
            if (regex.IsMatch(value))
            {
                return true;
            }

            backingStore = null;
            return false;
        }

        if (mandatory)
        {
            AddError(Translation.Validation_MandatoryField, callerName);
        }
        else
        {
            backingStore = null;
        }

        return false;
    }
    
    private bool IsWithinBoundaries(double prop, PvPostProcModule.Mvvc.Enums.AllowedValues allowValues,
        bool allowZero, double? maxLimit = null, [CallerMemberName] string? callerName = null)
    {
        // Only the first error from the validation result is reported, and only when the maximum
        // check has passed.
        var result = Validation.Validation.GetValueErrors(prop, allowValues, allowZero, Validation.Validation.GeneralTolerance);

        // The maximum check runs before the other results are looked at, so a value over the limit
        // reports only the exceeded-maximum error.
        if (maxLimit.HasValue && prop > maxLimit)
        {
            AddError(Translation.Validation_ExceededMaximumValue ?? "", callerName);
            return false;
        }

        if (result.IsFailed)
        {
            var firstError = result.Errors.FirstOrDefault();

            if (firstError != null)
                AddError(firstError.Message, callerName);
        }
        return result.IsSuccess;
    }
}
