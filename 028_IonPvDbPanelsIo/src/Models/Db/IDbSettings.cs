/*
 * Declares how the public and private database locations, plus the public password, are read and
 * set.
 */
namespace Ion.PvDb.PanelsIo.Models.Db;

public interface IDbSettings
{
	CoreDbInfo GetPublicDbInfo();
	CoreDbInfo GetPrivateDbInfo();
	void SetPublicDbValues(string path, string pass);
	void SetPrivateDbValues(string path);
}
