/*
 * Starts the database explorer with five arguments and ends it again. StartThePvProcess keeps the
 * started process in PipeConnectedProcess. CloseProcess clears that property, disposes the pipe
 * client and then stops the process. Any exception while starting is logged and gives null.
 */
namespace PvPostProcModule.PipeConnection;

using System.Diagnostics;
using System.IO;
using Ion.Tools.IonLogger;
using PvPostProcModule.Interfaces.Settings;

/// <summary>
/// Starts the PV module database GUI in pipe mode with this program's databases, culture and pipe address.
/// </summary>
public class PvDbProcessManager : IPvDbProcessManager
{
    private readonly IDbSettings _dbSettings;
    private readonly ICoreSettings _coreSettings;
    private readonly NamedPipeClientInternal _namedPipeClient;
    private readonly IIonLogger _logger;

    public PvDbProcessManager(IDbSettings dbSettings, ICoreSettings coreSettings, NamedPipeClientInternal namedPipeClient, IIonLogger logger)
    {
        _dbSettings = dbSettings;
        _coreSettings = coreSettings;
        _namedPipeClient = namedPipeClient;
        _logger = logger;
    }

    public Process PipeConnectedProcess { get; private set; }

    public Process StartThePvProcess(string path)
    {
        try
        {
            // The GUI appends "Private.db" to its second argument, so the folder is passed with a trailing separator.
            var privateDbFolder = Path.GetDirectoryName(_dbSettings.GetPrivateDbInfo().FileName) + Path.DirectorySeparatorChar;
            var startInfo = new ProcessStartInfo(path) { UseShellExecute = false };
            // Arguments go in this order: public database file, private database folder, password
            // (empty when there is none), culture name and pipe address. ArgumentList quotes each
            // one, so paths with spaces stay single arguments.
            startInfo.ArgumentList.Add(_dbSettings.GetPublicDbInfo().FileName);
            startInfo.ArgumentList.Add(privateDbFolder);
            startInfo.ArgumentList.Add(_dbSettings.GetPublicDbInfo().Password ?? string.Empty);
            startInfo.ArgumentList.Add(_coreSettings.GetCultureInfo().CultureName);
            startInfo.ArgumentList.Add(_namedPipeClient.PipeAddress);

            PipeConnectedProcess = Process.Start(startInfo);
            return PipeConnectedProcess;
        }
        catch (Exception e)
        {
            _logger.Error($"PvDbExplorer could not be started: {e}");
            PipeConnectedProcess = null;
            return null;
        }
    }

    public void CloseProcess()
    {
        var process = PipeConnectedProcess;
        // The property is cleared first so a second call finds no process to close.
        PipeConnectedProcess = null;
        _namedPipeClient.Dispose();
        if (process is null)
            return;

        try
        {
            // Asks the main window to close and waits up to 2 s. If there is no window or it does
            // not exit in time, the process is killed.
            if (!process.HasExited && !(process.CloseMainWindow() && process.WaitForExit(2000)))
                process.Kill();
        }
        catch (InvalidOperationException)
        {
            // The process ended in between.
        }
        finally
        {
            // Disposed in every case, including when the process had already exited.
            process.Dispose();
        }
    }
}
