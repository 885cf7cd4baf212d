using Ion.PvDb.Core.Models;

namespace Ion.PvDb.PanelsIo.Models
{
	/// <summary>
	/// Database handling PV modules.
	/// </summary>
	public interface IPvModuleDatabase : ICollection<PvModule>
	{
		string FileNamePath { get; }
		/// <summary>
		/// In the SQLite implementation the index maps to Id = index + 1.
		/// </summary>
		PvModule this[int index] { get; set; }
		void Update(PvModule updatedModule);
	}
}
