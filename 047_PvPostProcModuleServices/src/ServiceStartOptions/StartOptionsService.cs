/*
 * Keeps the start options in a static field, so every instance sees the value set last;
 * GetStartOptions returns null until SetStartOptions has run.
 */
using PvPostProcModule.Interfaces.StartOptions;
using PvPostProcModule.Models.ImportDataModels;

namespace PvPostProcModule.Services.ServiceStartOptions;

public class StartOptionsService : IStartOptions
{

    private static StartOptions _startOptions = null!;

    public StartOptionsService()
    {
    }

    public StartOptions GetStartOptions()
    {
        return _startOptions;
    }

    public void SetStartOptions(bool doesIuCurveExists, bool doesPanelExists)
    {
        _startOptions = new StartOptions(doesIuCurveExists, doesPanelExists);
    }
}
