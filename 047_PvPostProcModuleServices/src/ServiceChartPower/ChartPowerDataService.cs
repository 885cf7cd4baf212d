/*
 * Supplies a ChartPowerData for the chart, returning a new instance on each Get call, so callers
 * share no state through it.
 */
using PvPostProcModule.Interfaces.ChartPowerData;
using PvPostProcModule.Models.PowerModels;

namespace PvPostProcModule.Services.ServiceChartPower
{
    public class ChartPowerDataService : IChartPowerData
    {
        public ChartPowerData Get()
        {
            var chartPowerData = new ChartPowerData();
            return chartPowerData;
        }
    }
}
