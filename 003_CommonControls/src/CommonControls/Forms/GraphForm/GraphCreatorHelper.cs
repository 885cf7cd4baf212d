/*
 * Builds chart axis titles from the object an axis is linked to: a measurement result, parameter
 * or result limit. Each title is the object's caption, followed by a bracketed unit string when a
 * unit is found. GetAxisTitle only returns the text. AddAxisTitleAndType writes the text onto a
 * DevExpress chart axis and can also fix its grid spacing. Both methods need AssociatedObject to
 * be non-null, because the final fallback calls ToString on it.
 */
using DevExpress.XtraCharts;
using InterLayer.Common.UnitsAndPrefixes;
using InterLayer.Measurements.DataSets.Graphs;
using InterLayer.Measurements.DataSets.Result;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    /// A helper class for creating graphs.
    /// </summary>
    public static class GraphCreatorHelper
    {
        /// <summary>
        /// Gets the axis title.<br/>
        /// The title is the caption of the axis' associated object with the unit and prefix if either not ignored or overridden.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="axisUnitOverride">The axis unit override.</param>
        /// <param name="ignoreUnit">if set to <c>true</c> [ignore unit].</param>
        /// <returns>The axis title.</returns>
        public static string GetAxisTitle(MeasurementGraphStreamAxis axis, UnitsAndPrefixesHashHelpers.UnitAndPrefix axisUnitOverride = null, bool ignoreUnit = false)
        {
            // Pattern matching picks the branch, and any other object type falls through to its
            // ToString text. Only the result branch honours axisUnitOverride; parameters and
            // limits always use their own unit.
            if (axis.AssociatedObject is MeasurementResult result)
            {
                UnitsAndPrefixesHashHelpers.UnitAndPrefix unitAndPrefix = null;
                // With ignoreUnit set, unitAndPrefix stays null, so the caption comes back with no
                // brackets, even when an override was passed.
                if (!ignoreUnit)
                {
                    if (axisUnitOverride != null)
                    {
                        unitAndPrefix = axisUnitOverride;
                    }
                    else
                    {
                        // The lookup key is the default prefix code followed by the unit code. A
                        // null result from the lookup also falls back to the plain caption.
                        unitAndPrefix = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(result.UnitAndPrefix.DefaultPrefix.CodedValue + result.UnitAndPrefix.Unit.CodedValue);
                    }
                }
                if (unitAndPrefix != null)
                {
                    return result.Caption + " [" + unitAndPrefix.CodedUnitPrefixStr + "]";
                }

                return result.Caption;
            }
            else if (axis.AssociatedObject is InterLayer.Measurements.DataSets.Parameter.MeasurementParameter parameter)
            {
                // Same rule as for results, but with no override: the unit comes only from the
                // parameter's own default prefix and unit.
                var unitAndPrefix = !ignoreUnit ? UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(parameter.UnitAndPrefix.DefaultPrefix.CodedValue + parameter.UnitAndPrefix.Unit.CodedValue) : null;

                if (unitAndPrefix != null)
                {
                    return parameter.Caption + " [" + unitAndPrefix.CodedUnitPrefixStr + "]";
                }

                return parameter.Caption;
            }
            else if (axis.AssociatedObject is InterLayer.Measurements.DataSets.Limits.MeasurementResultLimit limit)
            {
                var unitAndPrefix = !ignoreUnit ? UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(limit.UnitAndPrefix.DefaultPrefix.CodedValue + limit.UnitAndPrefix.Unit.CodedValue) : null;

                if (unitAndPrefix != null)
                {
                    return limit.Caption + " [" + unitAndPrefix.CodedUnitPrefixStr + "]";
                }

                return limit.Caption;
            }

            // Reached for any unmatched type. A null AssociatedObject fails every type test and
            // throws here.
            return axis.AssociatedObject.ToString();
        }

        /// <summary>
        /// Adds the axis title and type.
        /// </summary>
        /// <param name="axis">The axis.</param>
        /// <param name="interlayerAxis">The interlayer axis.</param>
        /// <param name="title">The title.</param>
        /// <param name="axisUnitOverride">The axis unit override.</param>
        public static void AddAxisTitleAndType(Axis axis, MeasurementGraphStreamAxis interlayerAxis, string title = "", UnitsAndPrefixesHashHelpers.UnitAndPrefix axisUnitOverride = null)
        {
            // vdt stays -1 when no branch matches, so the grid settings below are left alone.
            int vdt = -1;
            if (interlayerAxis.AssociatedObject is MeasurementResult result)
            {
                UnitsAndPrefixesHashHelpers.UnitAndPrefix unitAndPrefix = null;
                // Unlike GetAxisTitle, this method has no ignoreUnit flag, so a found unit is
                // always appended to the caption.
                if (axisUnitOverride == null)
                {
                    unitAndPrefix = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(result.UnitAndPrefix.DefaultPrefix.CodedValue + result.UnitAndPrefix.Unit.CodedValue);
                }
                else
                {
                    unitAndPrefix = axisUnitOverride;
                }
                // Text is appended to the title argument, so it acts as a prefix. For example, "Y:
                // " plus caption "Level" with no unit found gives "Y: Level".
                title += unitAndPrefix == null ? result.Caption : result.Caption + " [" + unitAndPrefix.CodedUnitPrefixStr + "]";
                vdt = result.ValueDataType.Id;
            }
            else if (interlayerAxis.AssociatedObject is InterLayer.Measurements.DataSets.Parameter.MeasurementParameter parameter)
            {
                // The parameter and limit branches ignore axisUnitOverride, even when one is
                // passed.
                var unitAndPrefix = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(parameter.UnitAndPrefix.DefaultPrefix.CodedValue + parameter.UnitAndPrefix.Unit.CodedValue);

                if (unitAndPrefix != null)
                {
                    title += parameter.Caption + " [" + unitAndPrefix.CodedUnitPrefixStr + "]";
                }
                else
                {
                    title += parameter.Caption;
                }
                vdt = parameter.ValueDataType.Id;
            }
            else if (interlayerAxis.AssociatedObject is InterLayer.Measurements.DataSets.Limits.MeasurementResultLimit limit)
            {
                var unitAndPrefix = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(limit.UnitAndPrefix.DefaultPrefix.CodedValue + limit.UnitAndPrefix.Unit.CodedValue);

                if (unitAndPrefix != null)
                {
                    title += limit.Caption + " [" + unitAndPrefix.CodedUnitPrefixStr + "]";
                }
                else
                {
                    title += limit.Caption;
                }
                vdt = limit.ValueDataType.Id;
            }

            // The title is only empty when no known type matched and no prefix was given, or when
            // the caption itself is empty. A non-empty prefix on an unknown type stays as the
            // whole title.
            if (string.IsNullOrEmpty(title))
            {
                title = interlayerAxis.AssociatedObject.ToString();
            }
            axis.Title.Text = title;
            // For value data type id 5, automatic gridlines are turned off and fixed at one unit
            // apart. Every other id keeps the chart's automatic grid.
            if (vdt == 5)
            {
                axis.NumericScaleOptions.AutoGrid = false;
                axis.NumericScaleOptions.GridSpacing = 1;
            }
        }
    }
}
