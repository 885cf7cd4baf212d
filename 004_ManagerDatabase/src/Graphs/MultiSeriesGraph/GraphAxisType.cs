namespace Manager.Database.Graphs.MultiSeriesGraph
{
    /// <summary>
    /// Which chart axis a stream axis is drawn on.
    /// </summary>
    public enum GraphAxisType
    {
        XAxis,
        YAxis,
        SecondaryYAxis
    }
}
