/*
 * Shared helpers for the PV tests. The static constructor gives the library logger an empty
 * configuration before any helper is used. Create returns a fully filled 300 W datasheet whose
 * numbers the post-processing tests work from. TempFile hands out a path inside a new, uniquely
 * named temporary folder. The assembly attribute makes the tests run one at a time.
 */
using Ion.PvDb.Core.Models;
using Ion.Tools.IonLogger;
using Ion.Tools.IonLogger.Config;
using Xunit;

// The calculations keep their data in static fields and DatabaseVersion keeps a static list: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pv.Tests
{
    internal static class Modules
    {
        static Modules()
        {
            // Runs once, on the first use of Modules, before any module is built.
            Ion.PvDb.Core.IonLogger.SetLogger(Logger.Create(IonLoggerConfig.CreateEmptyConfig("Pv.Tests")));
        }

        /// <summary>A 300 W datasheet; the tolerances stay empty.</summary>
        public static PvModule Create(string supplier = "Sun Works", string moduleType = "SW-300", string shortName = "SW300")
        {
            var module = new PvModule(shortName);
            module.Supplier.Value = supplier;
            module.ModuleType.Value = moduleType;
            module.NominalPower.Value = 300;
            module.Vmpp.Value = 32.5;
            module.Impp.Value = 9.23;
            module.Voc.Value = 40;
            module.Isc.Value = 9.8;
            module.Noct.Value = 45;
            // The tests read this as 0.005 A/°C, which the STC step turns into AlfaAbs = 5.0.
            module.CurrentCoefficient.Value = 0.005;
            module.VoltageCoefficient.Value = -0.12;
            module.PowerCoefficient.Value = -0.4;
            // Used in the back-side weighting: G = 800 + 0.7·100 = 870 W/m².
            module.BifacialityFactor.Value = 0.7;
            // This 0.35 is the Rs used when no value is entered and the curve gives no fit.
            module.SerialResistance.Value = 0.35;
            module.CellType.Value = "Mono";
            module.NumberOfCells.Value = 60;
            module.MaxSystemVoltageEu.Value = 1000;
            return module;
        }

        public static string TempFile(string name)
        {
            // Each call gets its own folder, so files made by different tests never collide.
            var folder = Path.Combine(Path.GetTempPath(), "pv-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }
    }
}
