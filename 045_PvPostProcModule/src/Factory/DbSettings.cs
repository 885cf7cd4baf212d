/*
 * Stores the explorer path and the connection info for a private and a public database. Each is
 * written and read through its own pair of methods, and nothing is checked when a value is set.
 * Each getter returns its field's default until the matching setter has run.
 */
using PvPostProcModule.Interfaces.Settings;
using PvPostProcModule.Models;

namespace PvPostProcModule.Factory;

public class DbSettings : IDbSettings
{
    private CoreDbInfo _privateCoreDbInfo;
    private CoreDbInfo _publicCoreDbInfo;

    private string _pvDbExplorerPath;

    public string GetPvDbExplorerPath()
    {
        return _pvDbExplorerPath;
    }

    public CoreDbInfo GetPrivateDbInfo()
    {
        return _privateCoreDbInfo;
    }

    public CoreDbInfo GetPublicDbInfo()
    {
        return _publicCoreDbInfo;
    }


    public void SetPvDbExplorerPath(string path)
    {
        _pvDbExplorerPath = path;
    }
    public void SetPrivateDbValues(string path)
    {
        // The private database is always built with a null password, unlike the public one.
        _privateCoreDbInfo = new CoreDbInfo(path, null);
    }
    public void SetPublicDbValues(string path, string pass)
    {
        _publicCoreDbInfo = new CoreDbInfo(path, pass);
    }
}
