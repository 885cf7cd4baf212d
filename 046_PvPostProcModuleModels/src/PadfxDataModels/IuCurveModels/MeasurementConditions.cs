/*
 * Plain measurement settings: a minimum irradiance and three integers, all defaulting to zero.
 */
namespace PvPostProcModule.Models.PadfxDataModels.IuCurveModels
{
    public class MeasurementConditions
    {
        public double IrradianceMin { get; set; }
        public int TCellCorrection { get; set; }
        public int NumberOfModules { get; set; }
        public int NumberOfStrings { get; set; }
    }
}
