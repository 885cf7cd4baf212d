using OxyPlot;
using OxyPlot.Axes;
using OxyPlot.Legends;

namespace PvPostProcModule.Mvvc.Models;

/// <summary>
/// The plot a chart view shows: voltage on the X axis, current on the left and power on the right axis.
/// </summary>
public class PlotManager
{
    public const string PowerAxisKey = "P";

    public PlotManager()
    {
        PlotModel.Axes.Add(XAxis);
        PlotModel.Axes.Add(YAxis);
        PlotModel.Axes.Add(SecondaryYAxis);
        PlotModel.Legends.Add(new Legend { LegendPosition = LegendPosition.TopRight, LegendPlacement = LegendPlacement.Inside });
    }

    public PlotModel PlotModel { get; } = new();

    public LinearAxis XAxis { get; } = new() { Position = AxisPosition.Bottom, Minimum = 0, MajorGridlineStyle = LineStyle.Dot };

    public LinearAxis YAxis { get; } = new() { Position = AxisPosition.Left, Minimum = 0, MajorGridlineStyle = LineStyle.Dot };

    public LinearAxis SecondaryYAxis { get; } = new() { Position = AxisPosition.Right, Minimum = 0, Key = PowerAxisKey };
}
