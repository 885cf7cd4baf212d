/*
 * Holds one PV module datasheet as typed PvModuleProp values, each tagged with a property type and
 * a unit. GuId is computed on first read by GuIdCalculator and cached in _guId. Init wires most
 * property setters to ClearGuId, so changing one of them empties the cache and the next read
 * recomputes it. Init also records the properties in a fixed order for GetAllProperties. SetGuId
 * lets Clone install a known identifier without hashing.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Ion.PvDb.Core.Models
{
    public class PvModule
    {
        /// <summary>
        /// Properties in listing order as added by Init; ModelId is not included.
        /// </summary>
        private readonly List<PvModuleBase> _pvModules = new List<PvModuleBase>();
        /// <summary>
        /// An empty string means "not computed"; GuId recomputes whenever it finds it empty.
        /// </summary>
        private string _guId = string.Empty;
        public PvModuleProp<string> Supplier { get; } = new PvModuleProp<string>(PvModulePropertyType.Supplier, "");
        public PvModuleProp<string> ModuleType { get; } = new PvModuleProp<string>(PvModulePropertyType.ModuleType, "");
        public PvModuleProp<string> ShortName { get; } = new PvModuleProp<string>(PvModulePropertyType.ShortName, "");
        public PvModuleProp<double?> NominalPower { get; } = new PvModuleProp<double?>(PvModulePropertyType.NominalPower, "W");
        public PvModuleProp<double?> Vmpp { get; } = new PvModuleProp<double?>(PvModulePropertyType.Vmpp, "V");
        public PvModuleProp<double?> Impp { get; } = new PvModuleProp<double?>(PvModulePropertyType.Impp, "A");
        public PvModuleProp<double?> Voc { get; } = new PvModuleProp<double?>(PvModulePropertyType.Voc, "V");
        public PvModuleProp<double?> Isc { get; } = new PvModuleProp<double?>(PvModulePropertyType.Isc, "A");
        public PvModuleProp<double?> Noct { get; } = new PvModuleProp<double?>(PvModulePropertyType.Noct, "°C");
        public PvModuleProp<double?> CurrentCoefficient { get; } = new PvModuleProp<double?>(PvModulePropertyType.CurrentCoefficient, "A/⁰C");
        public PvModuleProp<double?> VoltageCoefficient { get; } = new PvModuleProp<double?>(PvModulePropertyType.VoltageCoefficient, "V/⁰C");
        public PvModuleProp<double?> PowerCoefficient { get; } = new PvModuleProp<double?>(PvModulePropertyType.PowerCoefficient, "%/⁰C");
        public PvModuleProp<double?> BifacialityFactor { get; } = new PvModuleProp<double?>(PvModulePropertyType.BifacialityFactor, "");
        public PvModuleProp<double?> SerialResistance { get; } = new PvModuleProp<double?>(PvModulePropertyType.SerialResistance, "Ω");
        public PvModuleProp<double?> PosPowerTolerance { get; } = new PvModuleProp<double?>(PvModulePropertyType.PosPowerTolerance, "%");
        public PvModuleProp<double?> NegPowerTolerance { get; } = new PvModuleProp<double?>(PvModulePropertyType.NegPowerTolerance, "%");
        public PvModuleProp<string> CellType { get; } = new PvModuleProp<string>(PvModulePropertyType.CellType, "");
        public PvModuleProp<long?> NumberOfCells { get; } = new PvModuleProp<long?>(PvModulePropertyType.NumberOfCells, "");
        public PvModuleProp<double?> MaxSystemVoltageEu { get; } = new PvModuleProp<double?>(PvModulePropertyType.MaxSystemVoltageEu, "V");
        /// <summary>
        /// ModelId is kept out of JSON, absent from GetAllProperties, not wired to ClearGuId and
        /// skipped by the hash, so changing it never alters the identifier.
        /// </summary>
        [JsonIgnore]
        public PvModuleProp<long?> ModelId { get; } = new PvModuleProp<long?>(PvModulePropertyType.ModelId, "");

        [JsonIgnore]
        public string GuId
        {
            get
            {
                // ShortName and ModelId have no callback, but the hash skips both, so a cached
                // value stays consistent when they change.
                if (string.IsNullOrEmpty(_guId))
                {
                    _guId = GuIdCalculator.CalculatePvModuleGuId(this);
                }
                return _guId;
            }
        }

        [JsonIgnore]
        public string SupplierName { get { return Supplier.Value; } }

        [JsonIgnore]
        public string ModuleTypeName { get { return ModuleType.Value; } }

        [JsonIgnore]
        public string ModuleShortName { get { return ShortName.Value; } }

        public PvModule()
        {
            Init();
        }

        public PvModule(string shortModuleName)
        {
            Init();
            // Set after Init; ShortName has no callback, so this does not touch the cache.
            ShortName.Value = shortModuleName;
        }

        private void Init()
        {
            // Each wired setter empties the cache, including assignments made while the module is
            // being filled.
            Supplier.SetDelegate(ClearGuId);
            ModuleType.SetDelegate(ClearGuId);
            NominalPower.SetDelegate(ClearGuId);
            Vmpp.SetDelegate(ClearGuId);
            Impp.SetDelegate(ClearGuId);
            Voc.SetDelegate(ClearGuId);
            Isc.SetDelegate(ClearGuId);
            Noct.SetDelegate(ClearGuId);
            CurrentCoefficient.SetDelegate(ClearGuId);
            VoltageCoefficient.SetDelegate(ClearGuId);
            CurrentCoefficient.SetDelegate(ClearGuId);
            PowerCoefficient.SetDelegate(ClearGuId);
            BifacialityFactor.SetDelegate(ClearGuId);
            SerialResistance.SetDelegate(ClearGuId);
            PosPowerTolerance.SetDelegate(ClearGuId);
            NegPowerTolerance.SetDelegate(ClearGuId);
            CellType.SetDelegate(ClearGuId);
            NumberOfCells.SetDelegate(ClearGuId);
            MaxSystemVoltageEu.SetDelegate(ClearGuId);


            _pvModules.Add(Supplier);
            _pvModules.Add(ModuleType);
            _pvModules.Add(ShortName);
            _pvModules.Add(NominalPower);
            _pvModules.Add(Vmpp);
            _pvModules.Add(Impp);
            _pvModules.Add(Voc);
            _pvModules.Add(Isc);
            _pvModules.Add(Noct);
            _pvModules.Add(CurrentCoefficient);
            _pvModules.Add(VoltageCoefficient);
            _pvModules.Add(PowerCoefficient);
            _pvModules.Add(BifacialityFactor);
            _pvModules.Add(SerialResistance);
            _pvModules.Add(PosPowerTolerance);
            _pvModules.Add(NegPowerTolerance);
            _pvModules.Add(CellType);
            _pvModules.Add(NumberOfCells);
            _pvModules.Add(MaxSystemVoltageEu);
        }

        private void ClearGuId()
        {
            _guId = string.Empty;
        }

        /// <summary>
        /// Read-only wrapper over the module's own property objects; setting Value through them
        /// still changes this module and clears its GuId.
        /// </summary>
        public IList<PvModuleBase> GetAllProperties()
        {
            return _pvModules.AsReadOnly();
        }

        /// <summary>
        /// Overwrites the cache; a later change to any wired property clears it again, and the next
        /// read recomputes it.
        /// </summary>
        internal void SetGuId(string guId)
        {
            _guId = guId;
        }
    }
}
