/*
 * Copies the database paths and password, the explorer path and the culture name from the entry
 * data into the injected settings, then sets the program mode to graph-only.
 */
using PvPostProcModule.Interfaces.Settings;
using PvPostProcModule.Models.Core;

namespace PvPostProcModule.Factory;

public class Configuration(IDbSettings dbSettings, ICoreSettings coreSettings) : IConfiguration
{
    private readonly IDbSettings _dbSettings = dbSettings;
    private readonly ICoreSettings _coreSettings = coreSettings;
        
    public void ApplyConfiguration(EntryData data)
    {
        // Only the public database takes a password; the private one is set by path alone.
        _dbSettings.SetPublicDbValues(data.PublicDbPath, data.PublicDbPass);
        _dbSettings.SetPrivateDbValues(data.PrivateDbPath);
        _dbSettings.SetPvDbExplorerPath(data.PvDbExplorerPath);
        _coreSettings.SetCultureInfo(data.CultureName);
        _coreSettings.SetProgramMode(LaunchMode.GraphOnlyMode);
    }
}
