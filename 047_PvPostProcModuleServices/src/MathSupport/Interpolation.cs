/*
 * Builds MathNet spline models from (x, y) data and samples a model at 1000 evenly spaced x
 * values. The data comes either from tuple lists or from the voltage list of a MeasDataList paired
 * with its currents or powers. The MeasDataList overloads delegate to the others: model creation
 * zips the lists into pairs and calls the pair overload, and sampling calls the three-value
 * sampler. That sampler's third value is x·y, so a current model yields powers as U·I.
 */
using System.Collections.Generic;
using System.Linq;
using MathNet.Numerics.Interpolation;
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;

namespace PvPostProcModule.Services.MathSupport;

public class Interpolation
{
    /// <summary>
    /// Cubic selects an Akima spline; Linear, and any value not matched in the switches below, give
    /// a linear spline.
    /// </summary>
    public enum InterpolationType
    {
        Linear,
        Cubic
    }

    /// <summary>
    /// Which list of a MeasDataList is modelled over its voltages: the currents (IU) or the powers (PU).
    /// </summary>
    public enum InterpolationPair
    {
        IU,
        PU
    }

    /// <summary>
    /// Sorts by x because InterpolateAkimaSorted expects ascending x, and drops the third tuple
    /// value, so only x and y reach the model.
    /// </summary>
    public static IInterpolation CreateInterpolationModel(List<(double xValue, double yValue,double valueType)> dataList, InterpolationType type = InterpolationType.Linear)
    {
        List<(double xValue, double yValue,double valueType)> sortedByUValueList = dataList.OrderBy(pair => pair.xValue).ToList();

        List<double> uValue = sortedByUValueList.Select(pair => pair.xValue).ToList();
        List<double> powerValue = sortedByUValueList.Select(pair => pair.yValue).ToList();

        IInterpolation result = type switch
        {
            InterpolationType.Cubic => CubicSpline.InterpolateAkimaSorted(uValue.ToArray(), powerValue.ToArray()),
            _ => LinearSpline.Interpolate(uValue, powerValue)
        };

        return result;
    }

    public static IInterpolation CreateInterpolationModel(List<(double xValue, double yValue)> dataList, InterpolationType type = InterpolationType.Linear)
    {
        List<(double xValue, double yValue)> sortedByUValueList = dataList.OrderBy(pair => pair.xValue).ToList();

        List<double> xValue = sortedByUValueList.Select(pair => pair.xValue).ToList();
        List<double> yValue = sortedByUValueList.Select(pair => pair.yValue).ToList();

        IInterpolation result = type switch
        {
            InterpolationType.Cubic => CubicSpline.InterpolateAkimaSorted(xValue.ToArray(), yValue.ToArray()),
            _ => LinearSpline.Interpolate(xValue, yValue)
        };

        return result;
    }

    /// <summary>
    /// 보간 모델을 minX와 maxX 사이의 균등한 1000개 지점에서 계산하고, 각 지점의 x와 y의 곱을 함께 반환합니다.
    /// </summary>
    public static List<(double xValue, double yValue, double valueType)> CalculateInterpolatedPoints(double minX, double maxX, IInterpolation interpolation)
    {
        List<(double xValue, double yValue, double valueType)> points = new List<(double xValue, double yValue, double valueType)>();
        // Dividing by 999 gives 999 steps between 1000 points, so the first point is minX and the
        // last is maxX; with minX 0 and maxX 999 the step is 1. If minX equals maxX, every point
        // lands on the same x.
        double intervalSize = (maxX - minX) / 999.0;

        for (int i = 0; i < 1000; i++)
        {
            double xValue = minX + i * intervalSize;
            double yValue = interpolation.Interpolate(xValue);
            // For a model of current over voltage, this is U·I, the power at that point.
            double valueType = xValue * yValue;
            points.Add((xValue, yValue, valueType));
        }

        return points;
    }

    /// <summary>
    /// Uses the same 1000-point grid as above but leaves out the product.
    /// </summary>
    public static List<(double xValue, double yValue)> CalculateInterpolatedPointsUP(double minX, double maxX, IInterpolation interpolation)
    {
        List<(double xValue, double yValue)> points = new List<(double xValue, double yValue)>();
        double intervalSize = (maxX - minX) / 999.0;

        for (int i = 0; i < 1000; i++)
        {
            double xValue = minX + i * intervalSize;
            double yValue = interpolation.Interpolate(xValue);
            points.Add((xValue, yValue));
        }

        return points;
    }

    /// <summary>
    /// Same as the pair overload, for the voltages and the currents or powers of a MeasDataList.
    /// </summary>
    public static IInterpolation CreateInterpolationModel(MeasDataList dataList, InterpolationPair pair, InterpolationType type = InterpolationType.Linear)
    {
        // Any pair other than IU takes PList, and Zip stops at the shorter list, so lists of
        // unequal length lose their extra values.
        List<double> yValue = pair == InterpolationPair.IU ? dataList.IList : dataList.PList;

        return CreateInterpolationModel(dataList.UList.Zip(yValue, (x, y) => (x, y)).ToList(), type);
    }

    /// <summary>
    /// Same sampling as above into a MeasDataList: with isIListIncluded the model gives currents and
    /// the powers are U·I, otherwise it gives the powers and IList stays empty.
    /// </summary>
    public static MeasDataList CalculateInterpolatedPoints(double minX, double maxX, IInterpolation interpolation, bool isIListIncluded)
    {
        MeasDataList points = new MeasDataList();

        foreach (var (xValue, yValue, valueType) in CalculateInterpolatedPoints(minX, maxX, interpolation))
        {
            points.UList.Add(xValue);
            if (isIListIncluded)
            {
                points.IList.Add(yValue);
                points.PList.Add(valueType);
            }
            else
            {
                points.PList.Add(yValue);
            }
        }

        return points;
    }
}
