using PvPostProcModule.Models;

namespace PvPostProcModule.Interfaces.Settings;

/// <summary>
/// GraphOnlyMode: started by the parent program with one measurement to post-process.
/// </summary>
public enum LaunchMode { GraphOnlyMode }

public interface ICoreSettings
{
    CoreCultureInfo GetCultureInfo();
    LaunchMode GetProgramMode();
    void SetCultureInfo(string cultureName);
    void SetProgramMode(LaunchMode mode);
}
