/*
 * Groups a panel's optional measurement info with its conditions and panel measurement data; the
 * last two have no initializer and so start null.
 */
using PvPostProcModule.Models.PadfxDataModels.IuCurveModels;

namespace PvPostProcModule.Models.PadfxDataModels.Panel
{
    public class Panel
    {
        public MeasurementInfo? MeasurementInfo { get; set; }
        public MeasurementConditions MeasurementConditions { get; set; }
        public MeasurementDataPanel MeasurementData { get; set; }
    }
}
