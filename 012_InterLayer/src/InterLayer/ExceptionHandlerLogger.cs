namespace ExceptionHandler
{
    /// <summary>
    /// The log the definition store writes its warnings to: the process-wide Serilog logger the
    /// host configures.
    /// </summary>
    public static class Logger
    {
        public static Serilog.ILogger IonLogger => Serilog.Log.Logger;
    }
}
