/*
 * Declares how PV modules are queried, inserted, updated and deleted, and the QType values that
 * choose the private or public database.
 */
using Ion.PvDb.Core.Models;
using Ion.PvDb.PanelsIo.Models;

namespace Ion.PvDb.PanelsIo
{
	public interface IPvModuleService
	{
		List<PvIoModule> GetContainsInSupplier(string containsIn, QType qType);
		bool InsertPvModule(PvModule pvModule);
		bool UpdatePvModule(PvModule updatedPvModule);
		bool DeletePvModule(PvModule pvModule);
		List<PvIoModule> GetWholePrivateDb();
	}

	public enum QType
	{
		Private,
		Public
	}
}
