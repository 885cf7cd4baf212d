/*
 * Holds the core culture and launch mode as mutable state behind getter and setter pairs. The
 * launch mode keeps its default value until SetProgramMode is called.
 */
using PvPostProcModule.Interfaces.Settings;
using PvPostProcModule.Models;

namespace PvPostProcModule.Factory;

public class CoreSettingsFactory : ICoreSettings
{
    private CoreCultureInfo _coreCultureInfo;
    private LaunchMode _launchMode;

    public CoreSettingsFactory(CoreCultureInfo coreCultureInfo)
    {
        _coreCultureInfo = coreCultureInfo;
    }

    public LaunchMode GetProgramMode()
    {
        return _launchMode;
    }

    public void SetCultureInfo(string cultureName)
    {
        // The stored instance is replaced rather than changed, so callers holding an earlier
        // result keep the old culture.
        _coreCultureInfo = new CoreCultureInfo(cultureName);
    }

    public void SetProgramMode(LaunchMode mode)
    {
        _launchMode = mode;
    }

    public CoreCultureInfo GetCultureInfo()
    {
        return _coreCultureInfo;
    }
}
