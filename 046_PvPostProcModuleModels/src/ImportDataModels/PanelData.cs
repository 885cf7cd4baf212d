/*
 * Holds one panel record: descriptive strings and doubles, most with a Panel suffix, three integer
 * settings and two corruption flags. Unlike IuCurveData, it carries no list of points.
 */
namespace PvPostProcModule.Models.ImportDataModels
{
    public class PanelData
    {
        public string InstrumentModelPanel { get; set; }
        public string TestObjectPanel { get; set; }
        public string DatePanel { get; set; }
        public string TimePanel { get; set; }
        public string ShortModuleNamePanel { get; set; }
        public double Pmax { get; set; }
        public double Ptheo { get; set; }
        public double Uwp { get; set; }
        public double Iwp { get; set; }
        public double Pwp { get; set; }
        public double N1 { get; set; }
        public double N2 { get; set; }
        public double UmppPanel { get; set; }
        public double ImppPanel { get; set; }
        public double PmppPanel { get; set; }
        public double IrradiancePanel { get; set; }
        public double ModuleTempPanel { get; set; }
        /// <summary>
        /// An int defaulting to 0 when unset, as in the other models.
        /// </summary>
        public int TCellCorrection {  get; set; }
        public int NumberOfModulesPanel { get; set; }
        public int NumberOfStringsPanel { get; set; }

        /// <summary>
        /// Both flags default to false, so a record reads as uncorrupted until one is set.
        /// </summary>
        public bool IsStructureIdCorrupted { get; set; } = false;
        public bool IsMeasIdCorrupted { get; set; } = false;
    }
}
