/*
 * Plain record of measured curve results: overall values, per-module and per-string variants,
 * irradiance readings, module temperature, fill factor and the sampled points. Numbers default to
 * zero, and no value is derived from another here, so callers fill each field themselves.
 */
namespace PvPostProcModule.Models.PadfxDataModels.IuCurveModels
{
    public class MeasurementData
    {
        public double UocM { get; set; }
        public double IscM { get; set; }
        public double UmppM { get; set; }
        public double ImppM { get; set; }
        public double PmppM { get; set; }
        public double RsM { get; set; }
        public double Correlation { get; set; }
        public double UocMPerModule { get; set; }
        public double IscMPerString { get; set; }
        public double UmppMPerModule { get; set; }
        public double ImppMPerString { get; set; }
        public double PmppMPerModule { get; set; }
        public double Irradiance { get; set; }
        public double IrradianceFront { get; set; }
        public double IrradianceBack { get; set; }
        public double ModuleTemp { get; set; }
        /// <summary>
        /// Starts as an empty set of lists, never null unless a caller assigns null.
        /// </summary>
        public MeasDataList MeasDataList { get; set; } = new MeasDataList();
        public double Ff { get; set; }
    }
}
