/*
 * Keeps the public and private database locations in memory. The public entry stores a password
 * and the private one always gets null. Each getter returns null until its matching setter has
 * run.
 */
namespace Ion.PvDb.PanelsIo.Models.Db;

public class DbSettings : IDbSettings
{
	private CoreDbInfo _privateCoreDbInfo;
	private CoreDbInfo _publicCoreDbInfo;

	public CoreDbInfo GetPublicDbInfo()
	{
		return _publicCoreDbInfo;
	}
	public CoreDbInfo GetPrivateDbInfo()
	{
		return _privateCoreDbInfo;
	}
	public void SetPublicDbValues(string path, string pass)
	{
		_publicCoreDbInfo = new CoreDbInfo(path, pass);
	}

	public void SetPrivateDbValues(string path)
	{
		_privateCoreDbInfo = new CoreDbInfo(path, null);
	}
}
