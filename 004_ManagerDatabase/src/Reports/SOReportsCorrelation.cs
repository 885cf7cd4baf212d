namespace Manager.Database.Reports
{
    /// <summary>
    /// Which structure objects a report takes as its items.
    /// </summary>
    public class SOReportsCorrelation
    {
        /// <summary>
        /// The appliances of the equipment report: the objects it lays out with their own parameters (not the
        /// locations that only name where an appliance is).
        /// </summary>
        public int[] EquipmentObjectIds => new[] { 35, 42, 76, 78, 80, 82, 109, 111, 118, 125 };
    }
}
