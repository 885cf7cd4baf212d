/*
 * Declares getting and setting the application culture, by name, and the launch mode.
 */
using Ion.PvDbGui.Core.Mvvc.Enums;
using PvPostProcModule.Models.Core;

namespace Ion.PvDbGui.Core.Models.Interfaces;

public interface ICoreSettings
{
    CoreCultureInfo GetCultureInfo();
    Enums.LaunchMode GetProgramMode();
    void SetCultureInfo(string cultureName);
    void SetProgramMode(Enums.LaunchMode mode);
}
