/*
 * Drives an STC chart view. On construction it runs the chart calculation on the measured data,
 * sets up the display elements and configures a slider over the x-axis range. Slider moves
 * (through a callback), width changes and typed voltage input all lead to
 * SetVerticalLineAndUChartValue, which moves the vertical line and pushes the slider value to the
 * display manager and to UChartValue. The slider holds scaled units, meaning voltage times the
 * voltage prefix factor. The class answers RequestSliderValueEvent by publishing the current
 * slider value, and Dispose disposes that subscription.
 */
#region All Using Derivatives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using static PvPostProcModule.Models.Enums.Enums;
using PvPostProcModule.Mvvc.Evenets;
using PvPostProcModule.Models.StcModels;
using PvPostProcModule.Services;
using Ion.Tools.Common;
using Ion.Tools.IonLogger;
using static PvPostProcModule.Mvvc.Enums.Enums;
using PvPostProcModule.Mvvc.Helper;
using PvPostProcModule.Mvvc.Models;
using PvPostProcModule.Mvvc.Validation;
using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using PvPostProcModule.Translations;
using Serilog;
#endregion

namespace PvPostProcModule.Mvvc.ViewModels;

using Validation = PvPostProcModule.Mvvc.Validation.Validation;

public class ChartStcViewModel : ValidationViewModelBase, IDisposable
{
    private readonly IEventAggregator _eventHub;
    /// <summary>
    /// Subscription tokens from the event hub; Dispose disposes each one.
    /// </summary>
    private readonly List<IDisposable> _eventList = new();
    private readonly IIonLogger _logger;
    private PlotManager _plotManager = new();
    /// <summary>
    /// Height changes within this absolute difference count as no change and raise no notification.
    /// </summary>
    private const double Tolerance = 1e-5;
    private SliderInteractionModel _sliderInteraction;
    private StcChartDisplayManagerModel _stcChartDisplayManagerModel;
    private double _windowResizeHeight;
    private double _windowResizeWidth;
    private string _uManualInput;
    private readonly bool _disposed;

    /// <summary>
    /// Order matters: SetChart uses SliderInteraction and the display manager, so both are built
    /// first. _logger is assigned before SetChart so that its catch block can log.
    /// </summary>
    public ChartStcViewModel(IEventAggregator eventHub, StcData stcData, IIonLogger logger)
    {
        _eventHub = eventHub;
        _eventList.Add(eventHub.Get<RequestSliderValueEvent>().Subscribe(RequestSliderValue));

        StcData = stcData;
        SliderInteraction = new SliderInteractionModel(OnSliderValueChanged);
        StcChartDisplayManagerModel = new StcChartDisplayManagerModel(_eventHub, PlotManager, StcData);

        _logger = logger;

        SetChart(stcData);
    }

    #region Properties

    public StcData StcData { get; }

    public PlotManager PlotManager
    {
        get => _plotManager;
        set
        {
            if (_plotManager == value) return;
            _plotManager = value;
            RaisePropertyChanged();
        }
    }

    public SliderInteractionModel SliderInteraction
    {
        get => _sliderInteraction;
        set
        {
            if (_sliderInteraction == value) return;
            _sliderInteraction = value;
            RaisePropertyChanged();
        }
    }

    public StcChartDisplayManagerModel StcChartDisplayManagerModel
    {
        get => _stcChartDisplayManagerModel;
        set
        {
            if (_stcChartDisplayManagerModel == value) return;
            _stcChartDisplayManagerModel = value;
            RaisePropertyChanged();
        }
    }

    public double WindowResizeHeight
    {
        get => _windowResizeHeight;
        set
        {
            if (Math.Abs(_windowResizeHeight - value) <= Tolerance) return;
            _windowResizeHeight = value;
            RaisePropertyChanged();
        }
    }

    public double WindowResizeWidth
    {
        get => _windowResizeWidth;
        set
        {
            // Each width assignment recomputes the vertical line, since the line's placement
            // depends on WindowResizeWidth.
            _windowResizeWidth = value;
            RaisePropertyChanged();
            SetVerticalLineAndUChartValue();
        }
    }
    
    /// <summary>
    /// Text is in displayed voltage units. It is cleaned, regex-checked and range-checked, and the
    /// slider is then set in scaled units. For example, "2.5" with a factor of 1000 sets the slider
    /// to 2500.
    /// </summary>
    public string UManualInput
    {
        get => _uManualInput;
        set
        {
            ClearErrors(nameof(UManualInput));
            // Leading zeros are stripped before the valid regex group is extracted.
            value = Validation.TrimPrecedingZeros(value);
            _uManualInput = value;
            value = Validation.TakeValidRegexGroup(value, PvPostProcModule.Mvvc.Validation.Validation.PositiveDecimalRegex);
            _uManualInput = value;

            // A trailing dot, as in "3.", adds an error but does not stop processing, so the
            // slider can still move.
            if (!string.IsNullOrEmpty(value) && value.Last() == '.') 
                AddError(Translation.Validation_MustBeNumber, nameof(UManualInput));

            // A lone minus sign is rejected at once, and the slider is left unchanged.
            if (value == "-")
            {
                AddError(Translation.Validation_MustBeNumber ?? "", nameof(UManualInput));
                return;
            }


            // Empty or non-matching text clears _uManualInput to null through the ref parameter
            // and resets the slider to 0.
            if (!InputMatchesRegex(value, ref _uManualInput, PvPostProcModule.Mvvc.Validation.Validation.PositiveDecimalRegex, false))
            {
                SliderInteraction.SliderValue = 0;
                RaisePropertyChanged();
            }
            else
            {
                // Invariant culture makes '.' the decimal separator whatever the user's locale.
                var doubleValue = Convert.ToDouble(value, System.Globalization.CultureInfo.InvariantCulture);
                // The limit is XAxis.Maximum in displayed units. With a maximum of 40 and a factor
                // of 1000, an input of 50 adds an error and puts the slider at 40000.
                if (!IsWithinBoundaries(doubleValue, Enums.AllowedValues.NotSmallerZero, true, PlotManager.XAxis.Maximum))
                {
                    SliderInteraction.SliderValue = PlotManager.XAxis.Maximum * StcData.ChartStc.VoltagePrefix.Factor;
                    RaisePropertyChanged();
                }
                else
                {
                    SliderInteraction.SliderValue = Math.Round(doubleValue * StcData.ChartStc.VoltagePrefix.Factor, Validation.Precision);
                    RaisePropertyChanged();
                }
            }
        }
    }
    #endregion

    #region PublicMethods

    /// <summary>
    /// An empty measurement list skips the calculation, builds the chart elements as empty and
    /// disables the slider. Exceptions are logged and shown in a message box instead of
    /// propagating.
    /// </summary>
    public void SetChart(StcData stcData)
    {
        var dataNotEmpty = true;

        try
        {
            if (StcData.IuCurveData.MeasurementData.MeasDataList.IList.Count == 0)
                dataNotEmpty = false;
            else
                Services.ServiceStc.CalculationChartStc.Calculate(StcData);

            StcChartDisplayManagerModel.InitializeChartElements(dataNotEmpty);

            // The slider range comes from the x-axis maximum as it stands after calculation and
            // element initialization.
            SliderInteraction.ConfigureSlider(PlotManager.XAxis.Maximum, StcData.ChartStc.VoltagePrefix.Factor);

            if (!dataNotEmpty) SliderInteraction.IsEnabled = false;

            PlotManager.PlotModel.InvalidatePlot(true);
            SetVerticalLineAndUChartValue();
        }
        catch (Exception e)
        {
            _logger.Error($"ChartStc plot invalidation error: {e}");
            HelperClass.ShowCustomMessageBox(Translation.MessageBox_CalculationError, CustomMessageBoxType.Ok);
        }
    }

    public void SetVerticalLineAndUChartValue()
    {
        UpdateVerticalLineTransform();
        UpdateChartValues();
    }
    #endregion

    #region PrivateMethods

    /// <summary>
    /// Callback handed to SliderInteractionModel. It updates the line and values before redrawing
    /// so that the plot shows the new state.
    /// </summary>
    private void OnSliderValueChanged()
    {
        SetVerticalLineAndUChartValue();
        PlotManager.PlotModel.InvalidatePlot(true);
    }
    private void UpdateVerticalLineTransform()
    {
        SliderInteraction.UpdateVerticalLineTransform(WindowResizeWidth);
    }

    private void UpdateChartValues()
    {
        StcChartDisplayManagerModel.SetValues(SliderInteraction.SliderValue);
        // Converts back to displayed units: a slider value of 2500 with a factor of 1000 gives
        // 2.5.
        SliderInteraction.UChartValue = SliderInteraction.SliderValue / StcData.ChartStc.VoltagePrefix.Factor;
    }

    /// <summary>
    /// The maximum check runs first and returns early, so only its error is added. Otherwise the
    /// first error from GetValueErrors is recorded under the calling property's name.
    /// </summary>
    private bool IsWithinBoundaries(double prop,
        Enums.AllowedValues allowValues,
        bool allowZero,
        double? maxLimit = null,
        [CallerMemberName] string? callerName = default)
    {
        var result = Validation.GetValueErrors(prop, allowValues, allowZero, Validation.GeneralTolerance);

        if (maxLimit.HasValue && prop > maxLimit.Value)
        {
            AddError(Translation.Validation_ExceededMaximumValue ?? "", callerName);
            return false;
        }

        if (result.IsFailed)
        {
            var error = result.Errors.FirstOrDefault();
            if (error != null)
                AddError(error.Message, callerName);
        }

        return result.IsSuccess;
    }

    /// <summary>
    /// Returns true only for a non-blank value that matches the regex. A mismatch nulls the backing
    /// store. Blank input adds a mandatory error if required, and otherwise nulls the store.
    /// </summary>
    private bool InputMatchesRegex(string value, ref string backingStore, Regex regex, bool mandatory = false,
        [CallerMemberName] string? caller = default)
    {
        if (!string.IsNullOrEmpty(value) && !string.IsNullOrWhiteSpace(value))
        {
            if (regex.IsMatch(value))
                return true;

            backingStore = null;
            return false;
        }

        if (mandatory) AddError(Translation.Validation_MandatoryField, caller);
        else backingStore = null;
        return false;
    }

    private void RequestSliderValue(RequestSliderValueEvent obj)
    {
        // Replies with the current scaled slider value through GetSliderValueEvent.
        _eventHub.Publish(new GetSliderValueEvent(SliderInteraction.SliderValue));
    }

    #endregion
    #region Destructor and Dispose

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    protected virtual void Dispose(bool disposing)
    {
        if(_disposed) 
            return;

        // The subscriptions are disposed only when called with disposing true.
        if(disposing) 
            foreach (var disposable in _eventList)
                disposable.Dispose();
    }
    #endregion
}
