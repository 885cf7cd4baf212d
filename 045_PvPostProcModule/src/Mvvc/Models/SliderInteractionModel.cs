using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;

namespace PvPostProcModule.Mvvc.Models;

/// <summary>
/// The voltage slider under a chart. SliderValue is in volts (axis value times the prefix factor); UChartValue is
/// the value in the axis unit. Each change of SliderValue calls the owner's action.
/// </summary>
public class SliderInteractionModel : ViewModelBase
{
    private readonly Action _onSliderValueChanged;
    private double _sliderValue;
    private double _sliderMaximum;
    private double _uChartValue;
    private bool _isEnabled;
    private double _verticalLinePosition;

    public SliderInteractionModel(Action onSliderValueChanged)
    {
        _onSliderValueChanged = onSliderValueChanged;
    }

    public double SliderValue
    {
        get => _sliderValue;
        set
        {
            _sliderValue = value;
            RaisePropertyChanged();
            _onSliderValueChanged?.Invoke();
        }
    }

    public double SliderMaximum
    {
        get => _sliderMaximum;
        private set
        {
            _sliderMaximum = value;
            RaisePropertyChanged();
        }
    }

    public double UChartValue
    {
        get => _uChartValue;
        set
        {
            _uChartValue = value;
            RaisePropertyChanged();
        }
    }

    public bool IsEnabled
    {
        get => _isEnabled;
        set
        {
            _isEnabled = value;
            RaisePropertyChanged();
        }
    }

    /// <summary>
    /// Horizontal offset of the slider's line over a chart of the given width.
    /// </summary>
    public double VerticalLinePosition
    {
        get => _verticalLinePosition;
        private set
        {
            _verticalLinePosition = value;
            RaisePropertyChanged();
        }
    }

    public void ConfigureSlider(double xAxisMaximum, double factor)
    {
        SliderMaximum = xAxisMaximum * factor;
        IsEnabled = SliderMaximum > 0;
        if (_sliderValue > SliderMaximum)
            SliderValue = SliderMaximum;
    }

    public void UpdateVerticalLineTransform(double width)
    {
        VerticalLinePosition = SliderMaximum > 0 ? Math.Min(_sliderValue / SliderMaximum, 1) * width : 0;
    }
}
