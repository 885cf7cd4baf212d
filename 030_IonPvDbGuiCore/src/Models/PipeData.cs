using Ion.PvDbGui.Core.Models.Interfaces;

namespace Ion.PvDbGui.Core.Models;

/// <summary>
/// The pipe address given on the command line, e.g. "pipe\pvdb\4312" (the parent's process id last).
/// </summary>
public class PipeData : IPipeData
{
    public string PipeUrl { get; private set; } = string.Empty;

    public void SetPipeNumber(string pipeUrl)
    {
        PipeUrl = pipeUrl;
    }
}
