/*
 * Model of one I-U curve record. It owns a PvModule and measurement info, data and conditions
 * objects, each created at construction. It mirrors three name strings into the PvModule's
 * ShortName, Supplier and ModuleType entries. Setting a name stores it, notifies, then writes it
 * into the matching entry's Value if that entry exists. SyncFromPvModule goes the other way,
 * copying those entries into the names; since each setter writes back, the copy also reassigns the
 * same values into PvModule.
 */
using Ion.PvDb.Core.Models;

namespace PvPostProcModule.Models.PadfxDataModels.IuCurveModels
{
    public class IuCurve : BaseNotifyPropertyChanged
    {
        /// <summary>
        /// Created at construction, so the name setters and AlphaDisplayed can read PvModule
        /// without a prior assignment.
        /// </summary>
        private PvModule _pvModule = new PvModule();
        private MeasurementInfo _measurementInfo = new();
        private MeasurementData _measurementData = new();
        private MeasurementConditions _measurementConditions = new MeasurementConditions();

        private string _moduleShortName;
        public string ModuleShortName
        {
            get => _moduleShortName;
            set
            {
                // Plain string comparison by value; setting the same text again neither notifies
                // nor writes to PvModule.
                if (_moduleShortName != value)
                {
                    _moduleShortName = value;
                    RaisePropertyChanged(nameof(ModuleShortName));
                    // When the entry is null the name is kept only in this object and PvModule is
                    // left unchanged.
                    if (PvModule.ShortName != null)
                        PvModule.ShortName.Value = value;
                }
            }
        }

        private string _supplierName;
        public string SupplierName
        {
            get => _supplierName;
            set
            {
                if (_supplierName != value)
                {
                    _supplierName = value;
                    RaisePropertyChanged(nameof(SupplierName));
                    // Same write-through as ModuleShortName, to the Supplier entry.
                    if (PvModule.Supplier != null)
                        PvModule.Supplier.Value = value;
                }
            }
        }

        private string _moduleTypeName;
        public string ModuleTypeName
        {
            get => _moduleTypeName;
            set
            {
                if (_moduleTypeName != value)
                {
                    _moduleTypeName = value;
                    RaisePropertyChanged(nameof(ModuleTypeName));
                    // Same write-through, to the ModuleType entry.
                    if (PvModule.ModuleType != null)
                        PvModule.ModuleType.Value = value;
                }
            }
        }

        /// <summary>
        /// Replacing PvModule does not refresh the three name properties; call SyncFromPvModule
        /// afterwards to align them with the new module.
        /// </summary>
        public PvModule PvModule
        {
            get => _pvModule;
            set
            {
                if (_pvModule != value)
                {
                    _pvModule = value;
                    RaisePropertyChanged(nameof(PvModule));
                }
            }
        }

        public MeasurementInfo MeasurementInfo
        {
            get => _measurementInfo;
            set
            {
                if (_measurementInfo != value)
                {
                    _measurementInfo = value;
                    RaisePropertyChanged(nameof(MeasurementInfo));
                }
            }
        }

        public MeasurementData MeasurementData
        {
            get => _measurementData;
            set
            {
                if (_measurementData != value)
                {
                    _measurementData = value;
                    RaisePropertyChanged(nameof(MeasurementData));
                }
            }
        }

        public MeasurementConditions MeasurementConditions
        {
            get => _measurementConditions;
            set
            {
                if (_measurementConditions != value)
                {
                    _measurementConditions = value;
                    RaisePropertyChanged(nameof(MeasurementConditions));
                }
            }
        }

        public double AlphaDisplayed
        {
            // Returns the current coefficient scaled by 1000, or NaN when it has no value; e.g.
            // 0.00045 gives 0.45.
            get => PvModule.CurrentCoefficient.Value != null ? (PvModule.CurrentCoefficient.Value * 1000) ?? double.NaN : double.NaN;
            // The assigned value is discarded; any assignment just raises AlphaDisplayed so
            // bindings re-read the computed getter.
            set { RaisePropertyChanged(nameof(AlphaDisplayed)); }
        }

        public void SyncFromPvModule()
        {
            // A missing entry yields a null name rather than throwing, because of the ?. operator.
            ModuleShortName = PvModule.ShortName?.Value;
            SupplierName = PvModule.Supplier?.Value;
            ModuleTypeName = PvModule.ModuleType?.Value;
        }
    }
}
