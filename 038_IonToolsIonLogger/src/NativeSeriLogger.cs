using Ion.Tools.IonLogger.Base;
using Ion.Tools.IonLogger.Config;

using Serilog;
using Serilog.Core;

using System;
using System.IO;

namespace Ion.Tools.IonLogger
{
    using static Ion.Tools.IonLogger.Base.IonSeriLoggerBase;

    /// <summary>
    /// Wrapper for Native synchronous Serilog
    /// </summary>
    public class NativeSeriLogger : IonSeriLoggerBase, IDisposable
    {
        #region Fields
        /// <summary>
        /// Keeps Dispose(bool) from disposing Logger twice.
        /// </summary>
        private bool _disposedValue;
        #endregion

        #region Properties
        /// <summary>
        /// Serilog - ILogger
        /// </summary>
        protected ILogger Logger
        {
            get;
            private set;
        }
        #endregion

        #region Create
        /// <summary>
        /// Creates the Native Synchronous Serilog. !Configuration not supported!
        /// </summary>
        /// <param name="loggerConfig"></param>
        /// <returns></returns>
        public static ILogger Create(IonLoggerConfig loggerConfig)
        {
            // Only the inner Serilog logger is returned and the wrapper becomes unreachable. Its
            // finalizer calls Dispose(false), which leaves the returned logger running.
            var logger = new NativeSeriLogger(loggerConfig);
            return logger.Logger;
        }

        /// <summary>
        /// Creates the Native Synchronous Serilog. Configuration supported.
        /// </summary>
        /// <param name="loggerConfig"></param>
        /// <returns></returns>
        public static ILogger Create(Serilog.LoggerConfiguration loggerConfig)
        {
            // The caller's configuration is used as given, and it still becomes the global logger.
            var logger = new NativeSeriLogger(loggerConfig);
            return logger.Logger;
        }
        #endregion

        #region Ctor
        /// <summary>
        /// ctor NativeSeriLogger
        /// </summary>
        /// <param name="loggerConfig"></param>
        private NativeSeriLogger(IonLoggerConfig loggerConfig)
        {
            // Passes false to CreateLoggerConfig. AsyncNativeSeriLogger passes true for the same
            // argument.
            Serilog.LoggerConfiguration logConfig = CreateLoggerConfig(loggerConfig, false);
            CreateNativeLogger(logConfig);
        }

        /// <summary>
        /// ctor NativeSeriLogger!   (!!!For advanced configuration!!!)
        /// </summary>
        /// <param name="loggerConfig"></param>
        private NativeSeriLogger(Serilog.LoggerConfiguration loggerConfig)
        {
            CreateNativeLogger(loggerConfig);
        }

        #endregion

        #region PrivateMethods
        /// <summary>
        /// CreateNativeLogger()
        /// </summary>
        /// <param name="loggerConfig"></param>
        private void CreateNativeLogger(Serilog.LoggerConfiguration loggerConfig)
        {
            // Must be set before the Information calls below, which go through Logger.
            Logger = loggerConfig.CreateLogger();
            // Replaces the global Serilog.Log.Logger, so whichever wrapper was created last is the
            // global one.
            Serilog.Log.Logger = Logger;

            // The level line is skipped when the base class holds no _loggerConfig.
            if (_loggerConfig is object)
            {
                Logger.Information("Synchronous Logger started with level: {level}", _loggerConfig.MinimumLevel);
            }
            Logger.Information("Synchronous Logger initiated in folder: {folder}", _seriLogFolder);

            // Entries are passed as message templates, so braces in them are read as properties.
            foreach (string log in InfoLogList.Value)
            {
                Logger.Information(log);
            }
        }
        /// <summary>
        /// GetLoggerFolder()
        /// </summary>
        /// <returns></returns>
        public string GetLoggerFolder()
        {
            // A relative _seriLogFolder is resolved against the process's current directory at
            // call time.
            return new DirectoryInfo(_seriLogFolder).FullName;
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~NativeSeriLogger()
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
        /// Virtual Dispose(bool disposen)
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Repeated calls and a later finalizer run do nothing once the flag is set.
            if (!_disposedValue)
            {
                if (disposing)
                {
                    ((IDisposable)Logger).Dispose();
                }

                // Set on the finalizer path too, where Logger is left undisposed.
                _disposedValue = true;
            }
        }
        #endregion
    }
}
