/*
 * Draws the power chart from ChartPowerData. InitializeChartElements rebuilds the axes and the
 * curves with unit prefixes. SetValues moves the slider line. A PropertyChanged handler redraws
 * the red crossing point whenever its position or visibility changes. The slider line and the
 * crossing point are single objects kept for the life of the manager, so each initialization adds
 * the same instances back to the plot. Values arrive in base units (volts and watts) and are
 * divided by the prefix factors before they are plotted.
 */
using System.ComponentModel;
using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Series;
using PvPostProcModule.Models.PowerModels;

namespace PvPostProcModule.Mvvc.Models;

/// <summary>
/// Fills the power chart (P-U curve at panel conditions with its ±2.5 % band) and keeps the slider line and the
/// crossing point in it.
/// </summary>
public class PowerChartDisplayManagerModel
{
    private readonly PlotManager _plotManager;
    private readonly PowerData _powerData;
    private readonly LineAnnotation _sliderLine = ChartDisplay.CreateSliderLine();
    /// <summary>
    /// Kept as one series so UpdateCrossingPoint can replace its single point without touching the
    /// plot's series list.
    /// </summary>
    private readonly ScatterSeries _crossingPoint = new() { Title = "P at U", MarkerType = MarkerType.Circle, MarkerSize = 5, MarkerFill = OxyColors.Red };

    public PowerChartDisplayManagerModel(PlotManager plotManager, PowerData powerData)
    {
        _plotManager = plotManager;
        _powerData = powerData;
        // From construction on, crossing changes update the point, even before
        // InitializeChartElements has put the series into the plot.
        _powerData.ChartPowerData.PropertyChanged += ChartPowerData_PropertyChanged;
    }

    public void InitializeChartElements(bool isDataCalculatedSuccessfully)
    {
        var chart = _powerData.ChartPowerData;
        var plot = _plotManager.PlotModel;
        // Clearing both lists first lets the method be called again without duplicating curves or
        // the slider line.
        plot.Series.Clear();
        plot.Annotations.Clear();

        ChartDisplay.SetPrefix(chart.VoltagePrefix, chart.UmaxOfAllDataLists, "V");
        ChartDisplay.SetPrefix(chart.PowerPrefix, chart.PmaxOfAllDataLists, "W");
        var (uf, pf) = (chart.VoltagePrefix.Factor, chart.PowerPrefix.Factor);

        _plotManager.XAxis.Title = $"U [{chart.VoltagePrefix.Unit}]";
        _plotManager.YAxis.Title = $"P [{chart.PowerPrefix.Unit}]";
        _plotManager.SecondaryYAxis.IsAxisVisible = false;
        // Each axis top is the largest value plus 20 % in prefixed units. For example, Umax 45 V
        // gives prefix factor 1 and a maximum of 54. Without data the top falls back to 1.
        _plotManager.XAxis.Maximum = isDataCalculatedSuccessfully ? chart.UmaxOfAllDataLists * 1.2 / uf : 1;
        _plotManager.YAxis.Maximum = isDataCalculatedSuccessfully ? chart.PmaxOfAllDataLists * 1.2 / pf : 1;

        if (!isDataCalculatedSuccessfully)
            return;

        plot.Series.Add(ChartDisplay.CreateLine("P", chart.InterpolatedPDataList, d => d.PList, uf, pf, OxyColors.SteelBlue));
        plot.Series.Add(ChartDisplay.CreateLine("P -2.5 %", chart.InterpolatedPminDataList, d => d.PList, uf, pf, OxyColors.Gray, null, LineStyle.Dash));
        plot.Series.Add(ChartDisplay.CreateLine("P +2.5 %", chart.InterpolatedPplusDataList, d => d.PList, uf, pf, OxyColors.Gray, null, LineStyle.Dash));
        plot.Series.Add(_crossingPoint);
        plot.Annotations.Add(_sliderLine);
        // Draws the point from the current data, since the handler only reacts to later property
        // changes.
        UpdateCrossingPoint();
    }

    /// <summary>
    /// Moves the slider line to the voltage (in volts).
    /// </summary>
    public void SetValues(double sliderValue)
    {
        var uf = _powerData.ChartPowerData.VoltagePrefix.Factor;
        // A non-positive factor is replaced by 1 so the division never uses zero.
        _sliderLine.X = sliderValue / (uf > 0 ? uf : 1);
    }

    private void ChartPowerData_PropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName is nameof(ChartPower.CrossingPositionU) or nameof(ChartPower.CrossingPositionP) or nameof(ChartPower.CrossingPointVisibility))
            UpdateCrossingPoint();
    }

    private void UpdateCrossingPoint()
    {
        var chart = _powerData.ChartPowerData;
        _crossingPoint.Points.Clear();
        // The point is added only when it is visible; otherwise the series stays empty and nothing
        // is drawn.
        if (chart.CrossingPointVisibility)
            _crossingPoint.Points.Add(new ScatterPoint(chart.CrossingPositionU / (chart.VoltagePrefix.Factor > 0 ? chart.VoltagePrefix.Factor : 1),
                chart.CrossingPositionP / (chart.PowerPrefix.Factor > 0 ? chart.PowerPrefix.Factor : 1)));
    }
}
