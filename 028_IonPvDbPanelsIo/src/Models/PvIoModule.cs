/*
 * Builds a new PvModule from the short name of an existing one and copies each characteristic's
 * Value across, including ModelId and BifacialityFactor. It adds a read-only flag that is fixed at
 * construction.
 */
using Ion.PvDb.Core.Models;

namespace Ion.PvDb.PanelsIo.Models;

public class PvIoModule : PvModule
{
	#region Constructor
	/// <summary>
	/// pvModule must not be null, because its ModuleShortName is read for the base constructor
	/// before this body runs.
	/// </summary>
	public PvIoModule(PvModule pvModule, bool readOnly = false)
		: base(pvModule.ModuleShortName)
	{
		IsReadOnly = readOnly;
		Supplier.Value = pvModule.Supplier.Value;
		ModuleType.Value = pvModule.ModuleType.Value;
		NominalPower.Value = pvModule.NominalPower.Value;
		Vmpp.Value = pvModule.Vmpp.Value;
		Impp.Value = pvModule.Impp.Value;
		Voc.Value = pvModule.Voc.Value;
		Isc.Value = pvModule.Isc.Value;
		Noct.Value = pvModule.Noct.Value;
		CurrentCoefficient.Value = pvModule.CurrentCoefficient.Value;
		VoltageCoefficient.Value = pvModule.VoltageCoefficient.Value;
		PowerCoefficient.Value = pvModule.PowerCoefficient.Value;
		SerialResistance.Value = pvModule.SerialResistance.Value;
		PosPowerTolerance.Value = pvModule.PosPowerTolerance.Value;
		NegPowerTolerance.Value = pvModule.NegPowerTolerance.Value;
		CellType.Value = pvModule.CellType.Value;
		NumberOfCells.Value = pvModule.NumberOfCells.Value;
		MaxSystemVoltageEu.Value = pvModule.MaxSystemVoltageEu.Value;
		BifacialityFactor.Value = pvModule.BifacialityFactor.Value;
		ModelId.Value = pvModule.ModelId.Value;
	}
	#endregion

	#region Properties
	/// <summary>
	/// Has no setter, so the flag given to the constructor cannot change afterwards.
	/// </summary>
	public bool IsReadOnly { get; }
	#endregion
}
