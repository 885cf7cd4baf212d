/*
 * Plain record of panel measurement figures: Pmax, Ptheo, Uwp, Iwp, Pwp, N1, N2, the Umpp, Impp
 * and Pmpp values, irradiance, module temperature and Nmppt. Each is an independent settable
 * double that defaults to zero; nothing here derives one from another.
 */
namespace PvPostProcModule.Models.PadfxDataModels.Panel
{
    public class MeasurementDataPanel
    {
        public double Pmax { get; set; }
        public double Ptheo { get; set; }
        public double Uwp { get; set; }
        public double Iwp { get; set; }
        public double Pwp { get; set; }
        public double N1 { get; set; }
        public double N2 { get; set; }
        public double Umpp { get; set; }
        public double Impp { get; set; }
        public double Pmpp { get; set; }
        public double Irradiance { get; set; }
        public double ModuleTemp { get; set; }
        public double Nmppt { get; set; }
    }
}
