/*
 * Holds the culture and launch mode chosen at startup. It is registered as the singleton
 * ICoreSettings, so values set by App_Startup are seen by every consumer.
 */
using Ion.PvDbGui.Core.Models;
using Ion.PvDbGui.Core.Models.Interfaces;
using Ion.PvDbGui.Core.Mvvc.Enums;
using PvPostProcModule.Models.Core;

namespace Ion.PvDbGui.Factory;

public class CoreSettingsFactory : ICoreSettings
{
    private CoreCultureInfo _coreCultureInfo;
    /// <summary>
    /// Holds the enum's zero value until SetProgramMode is called.
    /// </summary>
    private Enums.LaunchMode _launchMode;

    public CoreSettingsFactory(CoreCultureInfo coreCultureInfo)
    {
        _coreCultureInfo = coreCultureInfo;
    }

    public Enums.LaunchMode GetProgramMode()
    {
        return _launchMode;
    }

    public void SetCultureInfo(string cultureName)
    {
        // Replaces the injected culture with one built from the given name.
        _coreCultureInfo = new CoreCultureInfo(cultureName);
    }

    public void SetProgramMode(Enums.LaunchMode mode)
    {
        _launchMode = mode;
    }

    public CoreCultureInfo GetCultureInfo()
    {
        return _coreCultureInfo;
    }
}
