// Stand-in for DevExpress.XtraCharts: the chart types the code uses.
namespace DevExpress.XtraCharts
{
    /// <summary>
    /// How a chart line is drawn.
    /// </summary>
    public enum DashStyle
    {
        Solid,
        Dash
    }
}
