namespace Ion.Tools.IonLogger.Config;

/// <summary>
///     Enrichment Flags
/// </summary>
public class EnrichmentEnablers
{
    /// <summary>
    ///     Will log your env machine name with logEvents
    /// </summary>
    public bool EnableEnvMachineName { get; set; } = true;

    /// <summary>
    ///     Will log your env user name with logEvents
    /// </summary>
    public bool EnableEnvUserName { get; set; } = true;

    /// <summary>
    ///     Will log your env process with logEvents
    /// </summary>
    public bool EnableEnvProcess { get; set; } = true;

    /// <summary>
    ///     Will log your env thread with logEvents
    /// </summary>
    public bool EnableEnvThread { get; set; } = true;

    /// <summary>
    ///     Will log additional info for each logEvents env state in the format appStage{-sub-region}_{iLogger version}.
    ///     Always set and should not be disabled
    /// </summary>
    public bool EnableAppStageEnrichment { get; set; } = true;

    public void EnableAll()
    {
        EnableEnvMachineName = true;
        EnableEnvUserName = true;
        EnableEnvProcess = true;
        EnableEnvThread = true;
        EnableAppStageEnrichment = true;
    }

    /// <summary>
    /// Also turns off EnableAppStageEnrichment, although its own comment says it should stay
    /// enabled.
    /// </summary>
    public void DisableAll()
    {
        EnableEnvMachineName = false;
        EnableEnvUserName = false;
        EnableEnvProcess = false;
        EnableEnvThread = false;
        EnableAppStageEnrichment = false;
    }
}
