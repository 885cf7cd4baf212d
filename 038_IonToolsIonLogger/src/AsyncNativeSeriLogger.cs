using Ion.Tools.IonLogger.Base;
using Ion.Tools.IonLogger.Config;

using Serilog;
using Serilog.Configuration;

using System;

namespace Ion.Tools.IonLogger
{
    using static Ion.Tools.IonLogger.Base.IonSeriLoggerBase;

    /// <summary>
    /// Default Logger SerilogAsyncWrapper!
    /// </summary>
    public class AsyncNativeSeriLogger : IonSeriLoggerBase, IDisposable
    {
        #region Fields
        private bool _disposedValue;
        #endregion

        #region Properties
        /// <summary>
        /// Serilog-Logger
        /// </summary>
        protected ILogger Logger
        {
            get;
            private set;
        }
        #endregion

        #region Create
        /// <summary>
        /// Creates the Native Asynchronous Serilog. !Configuration not supported!
        /// </summary>
        /// <param name="loggerConfig"></param>
        /// <returns></returns>
        public static ILogger Create(IonLoggerConfig loggerConfig)
        {
            // As with the synchronous wrapper, only the Serilog logger is returned. The wrapper's
            // finalizer does not dispose it.
            var logger = new AsyncNativeSeriLogger(loggerConfig);
            return logger.Logger;
        }

        /// <summary>
        /// Creates the Native Serilog. Configuration supported.
        /// </summary>
        /// <param name="loggerConfig"></param>
        /// <returns></returns>
        public static ILogger Create(Serilog.LoggerConfiguration loggerConfig)
        {
            var logger = new AsyncNativeSeriLogger(loggerConfig);
            return logger.Logger;
        }
        #endregion

        #region Ctor
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="loggerConfig"></param>
        private AsyncNativeSeriLogger(IonLoggerConfig loggerConfig)
        {
            // Must be assigned before CreateNativeLogger, which reads _loggerConfig to log the
            // level.
            _loggerConfig = loggerConfig;
            // Passes true to CreateLoggerConfig, where NativeSeriLogger passes false.
            Serilog.LoggerConfiguration logConfig = CreateLoggerConfig(loggerConfig, true);
            CreateNativeLogger(logConfig);
        }

        /// <summary>
        /// ctor AsyncNativeSeriLogger!   (!!!For advanced configuration!!!)
        /// </summary>
        /// <param name="loggerConfig"></param>
        private AsyncNativeSeriLogger(Serilog.LoggerConfiguration loggerConfig)
        {
            CreateNativeLogger(loggerConfig);
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// CreateLogger()
        /// </summary>
        /// <param name="loggerConfig"></param>
        private void CreateNativeLogger(Serilog.LoggerConfiguration loggerConfig)
        {
            // Must be set before the Information calls below.
            Logger = loggerConfig.CreateLogger();
            // The new logger becomes the global Serilog.Log.Logger and replaces any earlier one.
            Serilog.Log.Logger = Logger;

            // _loggerConfig stays null on the LoggerConfiguration path, so the level line is
            // skipped there.
            if (_loggerConfig is object)
            {
                Logger.Information("Async-Native Logger started with level: {level}", _loggerConfig.MinimumLevel);
            }
            Logger.Information("Async-Native Logger initiated in folder: {folder}", _seriLogFolder);

            // Entries are logged as message templates at Information level.
            foreach (string log in InfoLogList.Value)
            {
                Logger.Information(log);
            }
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~AsyncNativeSeriLogger()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose()
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Virtual Dispose with boolean
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag stops a second Dispose from disposing Logger again.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    ((IDisposable)Logger).Dispose();

                }

                // Set on both paths, so the finalizer does nothing after an explicit Dispose.
                _disposedValue = true;
            }
        }
        #endregion
    }
}
