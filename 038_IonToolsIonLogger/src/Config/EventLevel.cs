/*
 * Severity levels from lowest to highest, each matched to a Serilog minimum level.
 */
namespace Ion.Tools.IonLogger.Config
{
    public enum EventLevel
    {
        Verbose,
        Debug,
        Information,
        Warning,
        Error,
        Fatal

    }
}
