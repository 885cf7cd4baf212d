/*
 * Copies a PvModule into a new instance property by property and gives the copy the source's
 * identifier.
 */
using Ion.PvDb.Core.Models;

namespace Ion.PvDb.Core.OverLoads
{
    public static class Clone
    {
        public static PvModule ClonePvModule(this PvModule module)
        {
            return CloneModule(module);
        }

        public static PvModule CloneModule(PvModule module)
        {
            // Reading GuId first computes the source identifier if it is not cached. It is
            // installed at the end because each copy assignment below clears the clone's cache.
            var guId = module.GuId;

            // The parameterless constructor leaves ShortName empty until it is copied next.
            var cloneModule = new PvModule();
            cloneModule.Supplier.Value = module.Supplier.Value;
            cloneModule.ModuleType.Value = module.ModuleType.Value;
            cloneModule.ShortName.Value = module.ShortName.Value;
            cloneModule.NominalPower.Value = module.NominalPower.Value;
            cloneModule.Vmpp.Value = module.Vmpp.Value;
            cloneModule.Impp.Value = module.Impp.Value;
            cloneModule.Voc.Value = module.Voc.Value;
            cloneModule.Isc.Value = module.Isc.Value;
            cloneModule.CurrentCoefficient.Value = module.CurrentCoefficient.Value;
            cloneModule.VoltageCoefficient.Value = module.VoltageCoefficient.Value;
            cloneModule.CellType.Value = module.CellType.Value;

            // Nullable values are copied only when set; the clone's properties already start null,
            // so skipped ones match the source.
            if (module.Noct.Value != null)
            {
                cloneModule.Noct.Value = module.Noct.Value;
            }
            if (module.PowerCoefficient.Value != null)
            {
                cloneModule.PowerCoefficient.Value = module.PowerCoefficient.Value;
            }
            if (module.BifacialityFactor.Value != null)
            {
                cloneModule.BifacialityFactor.Value = module.BifacialityFactor.Value;
            }
            if (module.SerialResistance.Value != null)
            {
                cloneModule.SerialResistance.Value = module.SerialResistance.Value;
            }
            if (module.PosPowerTolerance.Value != null)
            {
                cloneModule.PosPowerTolerance.Value = module.PosPowerTolerance.Value;
            }
            if (module.NegPowerTolerance.Value != null)
            {
                cloneModule.NegPowerTolerance.Value = module.NegPowerTolerance.Value;
            }
            if (module.NumberOfCells.Value != null)
            {
                cloneModule.NumberOfCells.Value = module.NumberOfCells.Value;
            }
            if (module.MaxSystemVoltageEu.Value != null)
            {
                cloneModule.MaxSystemVoltageEu.Value = module.MaxSystemVoltageEu.Value;
            }
            if (module.ModelId.Value != null)
            {
                cloneModule.ModelId.Value = module.ModelId.Value;
            }
            // Must come last, since any Value assignment after it would clear the installed
            // identifier.
            cloneModule.SetGuId(guId);

            return cloneModule;
        }
    }
}
