/*
 * Opens an existing module database as read-only: a missing file throws FileNotFoundException, and
 * every write member throws ReadOnlyException.
 */
namespace Ion.PvDb.PanelsIo.Models;

/// <summary>
///  Standard (not user) database
/// </summary>
internal class PredefinedPvModuleDatabase : BasePvModuleDatabase
{
	public PredefinedPvModuleDatabase(string fileNamePath, string password)
		: base(fileNamePath, password, shouldCreateWhenNotExisting: false)
	{
	}

	public override bool IsReadOnly => true;
}
