namespace PvPostProcModule.PipeConnection;

using System.Diagnostics;

/// <summary>
/// Start a PvDbProcess and freeze the rest of the process until PvDbProcess sends a message using named pipes.
/// </summary>
public interface IPvDbProcessManager
{
    /// <summary>
    /// The helper process last started, used by CloseProcess.
    /// </summary>
    Process PipeConnectedProcess { get; }

    /// <summary>
    /// Open a process and freeze the rest of the process until PvDbProcess sends a message.
    /// </summary>
    /// <param name="path">System path of the executable</param>
    Process StartThePvProcess(string path);

    /// <summary>
    /// Closes the process if it's still active. 
    /// </summary>
    void CloseProcess();
}
