/*
 * Descriptive text about a measurement; date and time are kept as strings, and each field may be
 * null.
 */
namespace PvPostProcModule.Models.PadfxDataModels.IuCurveModels
{
    public class MeasurementInfo
    {
        public string? InstrumentModel { get; set; }
        public string? TestObject { get; set; }
        public string? Time { get; set; }
        public string? Date { get; set; }
    }
}
