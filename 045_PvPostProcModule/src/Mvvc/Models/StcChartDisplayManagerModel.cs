using Ion.PvDbGui.Core.Mvvc.ViewModels.Base;
using Ion.Tools.Common;
using OxyPlot;
using OxyPlot.Annotations;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Mvvc.Models;

/// <summary>
/// Fills the STC chart (measured, STC and nominal I-U and P-U curves with their MPP points) and gives the
/// curve values at the slider voltage.
/// </summary>
public class StcChartDisplayManagerModel : ViewModelBase
{
    private readonly IEventAggregator _hub;
    private readonly PlotManager _plotManager;
    private readonly StcData _stcData;
    private readonly LineAnnotation _sliderLine = ChartDisplay.CreateSliderLine();
    /// <summary>
    /// Last values read at the slider, in the prefixed axis units. A value is NaN where a curve has
    /// no sample.
    /// </summary>
    private double _measuredI, _measuredP, _stcI, _stcP, _nomI, _nomP;

    public StcChartDisplayManagerModel(IEventAggregator hub, PlotManager plotManager, StcData stcData)
    {
        _hub = hub;
        _plotManager = plotManager;
        _stcData = stcData;
    }

    public double MeasuredI { get => _measuredI; private set { _measuredI = value; RaisePropertyChanged(); } }
    public double MeasuredP { get => _measuredP; private set { _measuredP = value; RaisePropertyChanged(); } }
    public double StcI { get => _stcI; private set { _stcI = value; RaisePropertyChanged(); } }
    public double StcP { get => _stcP; private set { _stcP = value; RaisePropertyChanged(); } }
    public double NomI { get => _nomI; private set { _nomI = value; RaisePropertyChanged(); } }
    public double NomP { get => _nomP; private set { _nomP = value; RaisePropertyChanged(); } }

    /// <summary>
    /// When dataNotEmpty is false, only the titles, the prefixes and axis maxima of 1 are set, so
    /// the plot stays empty.
    /// </summary>
    public void InitializeChartElements(bool dataNotEmpty)
    {
        var chart = _stcData.ChartStc;
        var plot = _plotManager.PlotModel;
        plot.Series.Clear();
        plot.Annotations.Clear();

        // Prefixes come from the largest value over all three curve sets, so the curves share one
        // scale. For example, Imax 9000 gives a top of 10800 and prefix k with factor 1000.
        ChartDisplay.SetPrefix(chart.VoltagePrefix, chart.UmaxOfAllDataLists, "V");
        ChartDisplay.SetPrefix(chart.CurrentPrefix, chart.ImaxOfAllDataLists, "A");
        ChartDisplay.SetPrefix(chart.PowerPrefix, chart.PmaxOfAllDataLists, "W");
        var (uf, @if, pf) = (chart.VoltagePrefix.Factor, chart.CurrentPrefix.Factor, chart.PowerPrefix.Factor);

        _plotManager.XAxis.Title = $"U [{chart.VoltagePrefix.Unit}]";
        _plotManager.YAxis.Title = $"I [{chart.CurrentPrefix.Unit}]";
        _plotManager.SecondaryYAxis.Title = $"P [{chart.PowerPrefix.Unit}]";
        _plotManager.XAxis.Maximum = dataNotEmpty ? chart.UmaxOfAllDataLists * 1.2 / uf : 1;
        _plotManager.YAxis.Maximum = dataNotEmpty ? chart.ImaxOfAllDataLists * 1.2 / @if : 1;
        _plotManager.SecondaryYAxis.Maximum = dataNotEmpty ? chart.PmaxOfAllDataLists * 1.2 / pf : 1;

        if (!dataNotEmpty)
            return;

        // Power curves take the right axis's key so they scale against it instead of the current
        // axis.
        const string p = PlotManager.PowerAxisKey;
        plot.Series.Add(ChartDisplay.CreateLine("I measured", chart.InterpolatedMeasDataList, d => d.IList, uf, @if, OxyColors.SteelBlue));
        plot.Series.Add(ChartDisplay.CreateLine("I STC", chart.InterpolatedStcDataList, d => d.IList, uf, @if, OxyColors.ForestGreen));
        plot.Series.Add(ChartDisplay.CreateLine("I nominal", chart.InterpolatedNomDataList, d => d.IList, uf, @if, OxyColors.DarkOrange));
        plot.Series.Add(ChartDisplay.CreateLine("P measured", chart.InterpolatedMeasDataList, d => d.PList, uf, pf, OxyColors.SteelBlue, p, LineStyle.Dash));
        plot.Series.Add(ChartDisplay.CreateLine("P STC", chart.InterpolatedStcDataList, d => d.PList, uf, pf, OxyColors.ForestGreen, p, LineStyle.Dash));
        plot.Series.Add(ChartDisplay.CreateLine("P nominal", chart.InterpolatedNomDataList, d => d.PList, uf, pf, OxyColors.DarkOrange, p, LineStyle.Dash));
        // MPP points are divided by the current factor and take no axis key, so their Y is a
        // current plotted on the left axis.
        plot.Series.Add(ChartDisplay.CreatePoint("MPP STC", chart.StcPoint.X / uf, chart.StcPoint.Y / @if, OxyColors.ForestGreen));
        plot.Series.Add(ChartDisplay.CreatePoint("MPP nominal", chart.NomPoint.X / uf, chart.NomPoint.Y / @if, OxyColors.DarkOrange));
        plot.Annotations.Add(_sliderLine);
    }

    /// <summary>
    /// Moves the slider line to the voltage (in volts) and reads the curves there, in the axis units.
    /// </summary>
    public void SetValues(double sliderValue)
    {
        var chart = _stcData.ChartStc;
        // A non-positive factor is replaced by 1 so the values are left unscaled instead of
        // dividing by zero.
        var uf = chart.VoltagePrefix.Factor > 0 ? chart.VoltagePrefix.Factor : 1;
        var @if = chart.CurrentPrefix.Factor > 0 ? chart.CurrentPrefix.Factor : 1;
        var pf = chart.PowerPrefix.Factor > 0 ? chart.PowerPrefix.Factor : 1;
        _sliderLine.X = sliderValue / uf;

        // ValueAt takes the sample with the nearest voltage in volts and does not interpolate
        // between samples. For example, samples at 10 V and 12 V with the slider at 10.8 V give
        // the 10 V value. An empty list gives NaN.
        MeasuredI = ChartDisplay.ValueAt(chart.InterpolatedMeasDataList, d => d.IList, sliderValue) / @if;
        MeasuredP = ChartDisplay.ValueAt(chart.InterpolatedMeasDataList, d => d.PList, sliderValue) / pf;
        StcI = ChartDisplay.ValueAt(chart.InterpolatedStcDataList, d => d.IList, sliderValue) / @if;
        StcP = ChartDisplay.ValueAt(chart.InterpolatedStcDataList, d => d.PList, sliderValue) / pf;
        NomI = ChartDisplay.ValueAt(chart.InterpolatedNomDataList, d => d.IList, sliderValue) / @if;
        NomP = ChartDisplay.ValueAt(chart.InterpolatedNomDataList, d => d.PList, sliderValue) / pf;
    }
}
