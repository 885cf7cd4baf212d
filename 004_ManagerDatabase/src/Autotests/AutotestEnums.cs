namespace Manager.Database.Autotests
{
    /// <summary>
    /// Value of the State parameter of the mode commands (lamps, buzzer, external key ...).
    /// </summary>
    public enum AutotestParameterStateMode
    {
        off,
        on
    }

    /// <summary>
    /// Whether the instrument goes on by itself after a test ends with pass, fail or no status.
    /// </summary>
    public enum OperationAfterTestMode
    {
        auto,
        manual
    }

    /// <summary>
    /// The port of the flow protocol command.
    /// </summary>
    public enum CommSettings
    {
        RS232PC,
        USB
    }

    /// <summary>
    /// Appliance info command: repeat the default appliance id or increment it.
    /// </summary>
    public enum RepeatSetting
    {
        rep,
        inc
    }

    /// <summary>
    /// Choices of the FlowSettings parameter of the flow protocol command; shown through their
    /// HumanReadable resource keys.
    /// </summary>
    public enum FlowSettings
    {
    }

    /// <summary>
    /// Choices of the PrintSave parameter of the result screen command.
    /// </summary>
    public enum PrintSave
    {
        Print,
        Save
    }
}
