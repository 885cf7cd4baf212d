using OxyPlot;
using OxyPlot.Annotations;
using OxyPlot.Series;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;
using PvPostProcModule.Models.StcModels;

namespace PvPostProcModule.Mvvc.Models;

/// <summary>
/// What both chart display managers share: unit prefixes, curves from measurement lists and the slider line.
/// </summary>
internal static class ChartDisplay
{
    /// <summary>
    /// Prefix of the axis that shows values up to max (with 20 % head room): k from 10000, M, G, T.
    /// </summary>
    public static void SetPrefix(PrefixData prefix, double max, string unit)
    {
        var top = max * 1.2;
        (prefix.Factor, prefix.Unit) = top switch
        {
            >= 1e12 => (1e12, "T" + unit),
            >= 1e9 => (1e9, "G" + unit),
            >= 1e6 => (1e6, "M" + unit),
            >= 10000 => (1000, "k" + unit),
            _ => (1, unit)
        };
    }

    public static LineSeries CreateLine(string title, MeasDataList data, Func<MeasDataList, List<double>> yValues, double xFactor, double yFactor, OxyColor color, string? yAxisKey = null, LineStyle lineStyle = LineStyle.Solid)
    {
        var series = new LineSeries { Title = title, Color = color, LineStyle = lineStyle, StrokeThickness = 2 };
        if (yAxisKey != null)
            series.YAxisKey = yAxisKey;

        var ys = yValues(data);
        for (var i = 0; i < Math.Min(data.UList.Count, ys.Count); i++)
            series.Points.Add(new DataPoint(data.UList[i] / xFactor, ys[i] / yFactor));

        return series;
    }

    public static ScatterSeries CreatePoint(string title, double x, double y, OxyColor color, string? yAxisKey = null)
    {
        var series = new ScatterSeries { Title = title, MarkerType = MarkerType.Circle, MarkerSize = 5, MarkerFill = color };
        if (yAxisKey != null)
            series.YAxisKey = yAxisKey;
        series.Points.Add(new ScatterPoint(x, y));
        return series;
    }

    public static LineAnnotation CreateSliderLine() => new() { Type = LineAnnotationType.Vertical, Color = OxyColors.DimGray, LineStyle = LineStyle.Dash };

    /// <summary>
    /// Index of the list value nearest to value, or -1 for an empty list.
    /// </summary>
    public static int NearestIndex(List<double> list, double value)
    {
        var index = -1;
        for (var i = 0; i < list.Count; i++)
            if (index < 0 || Math.Abs(list[i] - value) < Math.Abs(list[index] - value))
                index = i;
        return index;
    }

    public static double ValueAt(MeasDataList data, Func<MeasDataList, List<double>> values, double u)
    {
        var index = NearestIndex(data.UList, u);
        var list = values(data);
        return index >= 0 && index < list.Count ? list[index] : double.NaN;
    }
}
