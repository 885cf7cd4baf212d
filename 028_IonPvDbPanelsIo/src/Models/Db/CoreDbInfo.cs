/*
 * Holds a database file name and an optional password; the parameterless constructor leaves both
 * unset.
 */
namespace Ion.PvDb.PanelsIo.Models.Db;

public class CoreDbInfo
{
	public CoreDbInfo()
	{
	}
	public CoreDbInfo(string fileName, string? pass = null)
	{
		FileName = fileName;
		Password = pass;
	}

	public string FileName { get; set; }
	public string? Password { get; set; }
}
