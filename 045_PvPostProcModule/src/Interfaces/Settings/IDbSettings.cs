/*
 * Gets and sets the public database's path and password, the private database's path, and the
 * database explorer's path.
 */
using PvPostProcModule.Models;

namespace PvPostProcModule.Interfaces.Settings;

public interface IDbSettings
{
    CoreDbInfo GetPublicDbInfo();
    CoreDbInfo GetPrivateDbInfo();
    string GetPvDbExplorerPath();
    void SetPublicDbValues(string path, string pass);
    void SetPrivateDbValues(string path);
    void SetPvDbExplorerPath(string path);
}
