namespace Ion.Tools.IonLogger.Config
{
    /// <summary>
    /// Each active target adds one output; SelfLog only configures Serilog's own internal
    /// diagnostics.
    /// </summary>
    public enum LogTargets
    {
        Console,
        DebugWindow,
        TxtFile,
        CompactJsonFile,
        JsonFile,
        SelfLog,
        EventBus,
        Seq,

        /// <summary>
        /// Json, Console and Devug output
        /// </summary>
        Complex,
        ElasticSearch
    }
}
