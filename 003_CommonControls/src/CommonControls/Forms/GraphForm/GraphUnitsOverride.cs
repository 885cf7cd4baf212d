using InterLayer.Common.UnitsAndPrefixes;

namespace CommonControls.Forms.GraphForm
{
    /// <summary>
    /// GraphUnitsOverride
    /// </summary>
    public class GraphUnitsOverride
    {
        /// <summary>
        /// Gets or sets the y axis unit.
        /// </summary>
        /// <value>
        /// The y axis unit.
        /// </value>
        public UnitsAndPrefixesHashHelpers.UnitAndPrefix YAxisUnit { get; set; }
        /// <summary>
        /// Gets or sets the x axis unit.
        /// </summary>
        /// <value>
        /// The x axis unit.
        /// </value>
        public UnitsAndPrefixesHashHelpers.UnitAndPrefix XAxisUnit { get; set; }
        /// <summary>
        /// Gets or sets the secondary y axis unit.
        /// </summary>
        /// <value>
        /// The secondary y axis unit.
        /// </value>
        public UnitsAndPrefixesHashHelpers.UnitAndPrefix SecondaryYAxisUnit { get; set; }
        /// <summary>
        /// Gets or sets the secondary x axis unit.
        /// </summary>
        /// <value>
        /// The secondary x axis unit.
        /// </value>
        public UnitsAndPrefixesHashHelpers.UnitAndPrefix SecondaryXAxisUnit { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphUnitsOverride"/> class.
        /// </summary>
        /// <param name="xAxis">The x axis.</param>
        /// <param name="yAxis">The y axis.</param>
        /// <param name="secondaryXAxis">The secondary x axis.</param>
        /// <param name="secondaryYAxis">The secondary y axis.</param>
        public GraphUnitsOverride(string xAxis, string yAxis, string secondaryXAxis = null, string secondaryYAxis = null)
        {
            // Primary axes are always looked up, so a null or unknown code leaves the unit as
            // whatever the lookup returns for it.
            XAxisUnit = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(xAxis);
            YAxisUnit = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(yAxis);
            // Secondary units are looked up only when given; otherwise they stay null, meaning the
            // axis's own default unit is used.
            if (secondaryXAxis != null)
            {
                SecondaryXAxisUnit = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(secondaryXAxis);
            }

            if (secondaryYAxis != null)
            {
                SecondaryYAxisUnit = UnitsAndPrefixesHashHelpers.GetUnitAndPrefix(secondaryYAxis);
            }
        }
    }
}
