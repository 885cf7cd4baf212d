using System;

namespace Manager.AppUtility
{
    /// <summary>
    /// What the running program tells its libraries about itself; set once at the start.
    /// </summary>
    public abstract class ApplicationInfoBase
    {
        public static ApplicationInfoBase Current { get; set; }

        public abstract IServiceProvider ServiceProvider { get; }

        public abstract string AppName { get; }

        /// <summary>
        /// The product code under which marketing links and news are published for this program.
        /// </summary>
        public abstract string MesmKopaKoda { get; }

        public abstract bool SendTelemetry { get; }
    }
}
