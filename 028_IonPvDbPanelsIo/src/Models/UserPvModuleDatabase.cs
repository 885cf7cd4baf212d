/*
 * Opens a writable module database; a missing file is created with its table when requested and
 * otherwise throws FileNotFoundException.
 */
namespace Ion.PvDb.PanelsIo.Models;

/// <summary>
/// User database
/// </summary>
internal class UserPvModuleDatabase : BasePvModuleDatabase
{
	public UserPvModuleDatabase(string fileNamePath, string password, bool shouldCreateWhenNotExisting)
		: base(fileNamePath, password, shouldCreateWhenNotExisting)
	{
	}

	/// <inheritdoc />
	public override bool IsReadOnly => false;
}
