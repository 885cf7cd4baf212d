using System;
using System.Collections.Generic;
using System.Linq;

namespace PvPostProcModule.Services.MathSupport
{
    /// <summary>
    /// Class for calculating a trendline (least squares regression) of a series of data points.
    /// </summary>
    /// <remarks>http://classroom.synonym.com/calculate-trendline-2709.html</remarks>
    public class Trendline
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Trendline"/> class.
        /// Each y value is paired with the x value at the same index.
        /// </summary>
        /// <param name="yAxisValues">The y axis values.</param>
        /// <param name="xAxisValues">The x axis values.</param>
        public Trendline(IList<double> yAxisValues, IList<double> xAxisValues)
            : this(yAxisValues.Select((t, i) => new Tuple<double, double>(xAxisValues[i], t)))
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Trendline"/> class.
        /// </summary>
        /// <param name="data">Each tuple is interpreted as an (x,y) pair.</param>
        public Trendline(IEnumerable<Tuple<double, double>> data)
        {
            // The data is materialized once because the sums below enumerate it several times.
            // With the paired-list constructor, an x list shorter than the y list fails here.
            var dataList = data.ToList();
            var n = dataList.Count;
            var xSum = dataList.Sum(x => x.Item1);
            var xSumSquared = dataList.Sum(x => x.Item1 * x.Item1);
            var ySum = dataList.Sum(x => x.Item2);
            var xySum = dataList.Sum(x => x.Item1 * x.Item2);

            // Least-squares slope is (Σxy − ΣxΣy/n) / (Σx² − (Σx)²/n). For example, (1,2), (2,4)
            // and (3,6) give (28 − 24) / (14 − 12) = 2, and the intercept is 12/3 − 2·2 = 0. If
            // every x is equal, the denominator is zero and Slope comes out infinite or NaN.
            Slope = n != 0 ? (xySum - (xSum * ySum / n)) / (xSumSquared - (xSum * xSum / n)) : 0;
            Intercept = n != 0 ? ySum / n - (Slope * (xSum / n)) : 0;

            // Start and End are the line's values at the smallest and largest x, not at the first
            // and last items. Empty input leaves every property at 0.
            if (n != 0)
            {
                Start = GetYValue(dataList.Min(a => a.Item1));
                End = GetYValue(dataList.Max(a => a.Item1));
            }
            else
            {
                Start = 0;
                End = 0;
            }
        }

        /// <summary>
        /// Gets the slope of the calculated trendline.
        /// </summary>
        /// <value>The slope.</value>
        public double Slope { get; private set; }

        /// <summary>
        /// Gets the intercept of the calculated trendline.
        /// </summary>
        /// <value>The intercept.</value>
        public double Intercept { get; private set; }

        /// <summary>
        /// Gets the start value of the trendline.
        /// </summary>
        public double Start { get; private set; }

        /// <summary>
        /// Gets the end value of the trendline.
        /// </summary>
        public double End { get; private set; }

        /// <summary>
        /// Gets the y value of the trendline based on a given x value.
        /// </summary>
        /// <param name="xValue">The x value.</param>
        public double GetYValue(double xValue)
        {
            return Intercept + (Slope * xValue);
        }
    }
}
