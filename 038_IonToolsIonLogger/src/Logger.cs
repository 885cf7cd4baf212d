using Ion.Tools.EventBus;
using Ion.Tools.IonLogger.Base;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger.EventBusInMemory;
using Ion.Tools.IonLogger.Models;

using Serilog;
using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;

using System;
using System.Collections.Generic;

namespace Ion.Tools.IonLogger
{
    using static Ion.Tools.IonLogger.Base.IonSeriLoggerBase;
    /// <summary>
    /// Async Logger.
    /// </summary>
    public class Logger : IonSeriLoggerBase, IIonLogger
    {

        #region Fields
        /// <summary>
        /// Set once by Dispose(bool), so later Dispose or DisposeLogger calls do not flush or
        /// dispose a second time.
        /// </summary>
        private bool _disposedValue;
        /// <summary>
        /// True only when CreateLogger built LoggerInstance, so Dispose(bool) leaves wrapped and
        /// derived loggers to their owners.
        /// </summary>
        private bool _ownsLoggerInstance;
        #endregion

        #region Properties
        /// <summary>
        /// serilog logger as ILogger
        /// </summary>
        public Serilog.ILogger LoggerInstance
        {
            // Set only in the constructors. Every logging, binding and IsEnabled member forwards
            // to it, so it must be non-null before any of them runs.
            get;
            private set;
        }
        /// <summary>
        /// the Event bus instance!
        /// </summary>
        protected EventBus.EventBus EventBus
        {
            // Exposes the base class's eventBus. When it is null, SubscribeToEventBus returns
            // default and UnSubscribeFromEventBus returns false instead of throwing.
            get { return eventBus; }
        }
        #endregion

        #region Create
        /// <summary>
        /// Creates and returns an instance of IonLogger. 
        /// </summary>
        /// <param name="loggerConfig"></param>
        /// <returns></returns>
        public static IIonLogger Create(IonLoggerConfig loggerConfig)
        {
            // The base class turns the IonLoggerConfig into a Serilog configuration. The result
            // also becomes the global Serilog.Log.Logger.
            return new Logger(loggerConfig);
        }
        /// <summary>
        /// Creates and returns an instance of IonLogger. 
        /// </summary>
        /// <param name="config"></param>
        /// <returns></returns>
        public static IIonLogger Create(Serilog.LoggerConfiguration config)
        {
            // The caller's configuration is used as given. It still replaces the global
            // Serilog.Log.Logger and writes the startup lines.
            return new Logger(config);
        }
        /// <summary>
        /// Creates and returns an instance of IonLogger. 
        /// </summary>
        /// <param name="iLogger"></param>
        /// <returns></returns>
        public static IIonLogger Create(Serilog.ILogger iLogger)
        {
            // Wraps an existing logger without building one. Serilog.Log.Logger is not replaced,
            // and neither the level/folder lines nor InfoLogList are written.
            var logger = new Logger(iLogger);
            // Only Create writes this line. The ForContext methods call the constructor directly,
            // so derived loggers never log it.
            logger.Information("Async Logger initiated using iLogger instance!");
            return logger;

        }
        #endregion

        #region Ctor
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="config"></param>
        private Logger(IonLoggerConfig config)
        {
            // Uses the single-argument CreateLoggerConfig of the base class, unlike the native
            // wrappers, which pass an extra flag.
            Serilog.LoggerConfiguration logConfig = CreateLoggerConfig(config);
            CreateLogger(logConfig);
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="config"></param>
        private Logger(Serilog.LoggerConfiguration config)
        {
            CreateLogger(config);
        }
        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="iLogger"></param>
        private Logger(Serilog.ILogger iLogger)
        {
            // Leaves the global logger and the startup messages untouched. The ForContext methods
            // rely on this to hand out wrappers without side effects.
            LoggerInstance = iLogger;
        }
        #endregion

        #region PrivateMethods
        /// <summary>
        /// CreateLogger()
        /// </summary>
        /// <param name="config"></param>
        private void CreateLogger(Serilog.LoggerConfiguration config)
        {
            // A null configuration throws here, before LoggerInstance or the global logger change.
            if (config is null)
            {
                throw new System.ArgumentNullException("IonLoggerConfig not allowed NULL!!!");
            }
            // Must be assigned before the Information calls below, because they forward to
            // LoggerInstance.
            LoggerInstance = config.CreateLogger();
            _ownsLoggerInstance = true;
            // The last logger built through this path becomes the global one. FlushAndClose
            // acts on whatever is global at call time.
            Serilog.Log.Logger = LoggerInstance;

            // _loggerConfig may be null. In that case only the folder line is written.
            if (_loggerConfig is object)
            {
                this.Information("Elsalix Async Logger started with level: {level}", _loggerConfig.MinimumLevel);
            }

            // _seriLogFolder comes from the base class and is logged even when _loggerConfig
            // is null.
            this.Information("Async Logger initiated in folder: {folder}", _seriLogFolder);

            //Write Info-List int the LoggerInstance
            foreach (string log in InfoLogList.Value)
            {
                // Each entry is passed as a message template, not as plain text. For example, an
                // entry "Path {p}" is written with an unbound property p.
                Information(log);
            }

        }
        #endregion

        #region PublicMethods
        /// <summary>
        /// SubscribeToEventBus()
        /// </summary>
        /// <param name="action"></param>
        /// <returns></returns>
        public SubscriptionToken SubscribeToEventBus(Action<IonMessage> action)
        {
            // Returns default(SubscriptionToken) when there is no bus. Callers get no exception
            // and should not expect a usable token in that case.
            if (EventBus is null)
            {
                return default;
            }
            else
            {
                return EventBus.Subscribe(action);
            }
        }
        /// <summary>
        /// UnSubscribeFromEventBus()
        /// </summary>
        /// <param name="token"></param>
        /// <returns></returns>
        public bool UnSubscribeFromEventBus(SubscriptionToken token)
        {
            // Returns false only when there is no bus. Otherwise it returns true regardless of
            // whether the token was still subscribed.
            if (EventBus is null)
            {
                return false;
            }
            else
            {
                EventBus.Unsubscribe(token);
                return true;
            }
        }
        /// <summary>
        /// GetLoggerConfig()
        /// </summary>
        /// <returns></returns>
        public IonLoggerConfig GetLoggerConfig()
        {
            // May return null, for example when no IonLoggerConfig has been set in the base class.
            return _loggerConfig;
        }
        /// <summary>
        /// FlushAndClose()
        /// </summary>
        public void FlushAndClose()
        {
            // Serilog's CloseAndFlush disposes the current global logger and replaces it with a
            // silent one. This logger is affected only if it is the global one.
            Serilog.Log.CloseAndFlush();
        }
        /// <summary>
        /// DisposeLogger()
        /// </summary>
        public void DisposeLogger()
        {
            // Flushes the global logger first, then disposes this instance. Dispose(true) only
            // releases a logger this instance built itself.
            FlushAndClose();
            Dispose();
        }
        /// <summary>
        /// VirtualDispose
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // The flag makes the method idempotent across explicit Dispose and the finalizer.
            if (!_disposedValue)
            {
                // Managed objects are touched only on an explicit Dispose. On the finalizer path
                // they may already have been finalized.
                if (disposing && _ownsLoggerInstance)
                {
                    // The global flush runs only when this instance's own logger is the global one.
                    if (ReferenceEquals(Serilog.Log.Logger, LoggerInstance))
                    {
                        Serilog.Log.CloseAndFlush();
                    }
                    ((IDisposable)LoggerInstance).Dispose();
                }

                // Set on both paths, so a finalizer run after Dispose does nothing.
                _disposedValue = true;
            }
        }
        /// <summary>
        /// Destructor
        /// </summary>
        ~Logger()
        {
            // Passes false, so the finalizer never flushes or disposes the Serilog logger.
            Dispose(false);
        }
        /// <summary>
        /// Dispose()
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // Dispose(true) has already done the work, so the finalizer is skipped.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// ForContext()
        /// </summary>
        /// <param name="enricher"></param>
        /// <returns></returns>
        public IIonLogger ForContext(ILogEventEnricher enricher)
        {
            // Derives from LoggerInstance, not from the global Serilog.Log.Logger. The returned
            // wrapper does not change the global logger.
            return new Logger(LoggerInstance.ForContext(enricher));
        }
        /// <summary>
        /// ForContext()
        /// </summary>
        /// <param name="enrichers"></param>
        /// <returns></returns>
        public IIonLogger ForContext(IEnumerable<ILogEventEnricher> enrichers)
        {
            // Like the single-enricher overload, the result derives from LoggerInstance.
            return new Logger(LoggerInstance.ForContext(enrichers));
        }
        /// <summary>
        /// ForContext()
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        /// <param name="destructureObjects"></param>
        /// <returns></returns>
        public IIonLogger ForContext(string propertyName, object value, bool destructureObjects = false)
        {
            // With destructureObjects true, Serilog captures the value's structure instead of its
            // ToString text.
            return new Logger(LoggerInstance.ForContext(propertyName, value, destructureObjects));
        }
        /// <summary>
        /// ForContext()
        /// </summary>
        /// <typeparam name="TSource"></typeparam>
        /// <returns></returns>
        public IIonLogger ForContext<TSource>()
        {
            // Serilog sets SourceContext to the full name of TSource on the derived logger.
            return new Logger(LoggerInstance.ForContext<TSource>());
        }
        /// <summary>
        /// ForContext()
        /// </summary>
        /// <param name="source"></param>
        /// <returns></returns>
        public IIonLogger ForContext(Type source)
        {
            // Serilog sets SourceContext to the full name of source on the derived logger.
            return new Logger(LoggerInstance.ForContext(source));
        }
        #endregion

        #region ILoggerImplementation

        /// <summary>
        /// Explicit implementations are needed because the public ForContext overloads return
        /// IIonLogger, not Serilog.ILogger. When this object is used as Serilog.ILogger, these
        /// derive from LoggerInstance and return an unwrapped Serilog logger.
        /// </summary>
        Serilog.ILogger Serilog.ILogger.ForContext(IEnumerable<ILogEventEnricher> enrichers)
        {
            return LoggerInstance.ForContext(enrichers);
        }
        Serilog.ILogger Serilog.ILogger.ForContext(string propertyName, object value, bool destructureObjects)
        {
            return LoggerInstance.ForContext(propertyName, value, destructureObjects);
        }
        Serilog.ILogger Serilog.ILogger.ForContext<TSource>()
        {
            return LoggerInstance.ForContext<TSource>();
        }
        Serilog.ILogger Serilog.ILogger.ForContext(Type source)
        {
            return LoggerInstance.ForContext(source);
        }
        Serilog.ILogger Serilog.ILogger.ForContext(ILogEventEnricher enricher)
        {
            return LoggerInstance.ForContext(enricher);
        }

        /// <summary>
        /// Write()
        /// </summary>
        /// <param name="logEvent"></param>
        public void Write(LogEvent logEvent)
        {
            // The event is passed through unchanged. Serilog applies this logger's minimum level
            // and enrichers.
            LoggerInstance.Write(logEvent);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <param name="level"></param>
        /// <param name="messageTemplate"></param>
        public void Write(LogEventLevel level, string messageTemplate)
        {
            // The Write overloads take the level at run time. The Verbose through Fatal groups
            // below are fixed-level shortcuts with the same argument shapes.
            LoggerInstance.Write(level, messageTemplate);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="level"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Write<T>(LogEventLevel level, string messageTemplate, T propertyValue)
        {
            // The generic overloads let Serilog bind values without building an object array.
            // Forwarding them unchanged keeps that.
            LoggerInstance.Write(level, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="level"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Write<T0, T1>(LogEventLevel level, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Write(level, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="level"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Write<T0, T1, T2>(LogEventLevel level, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Write(level, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <param name="level"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Write(LogEventLevel level, string messageTemplate, params object[] propertyValues)
        {
            // Values fill the template's holes by position. For example, "Copied {File} in {Ms}
            // ms" with ("a.txt", 42) binds File="a.txt" and Ms=42.
            LoggerInstance.Write(level, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <param name="level"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Write(LogEventLevel level, Exception exception, string messageTemplate)
        {
            // The exception is attached to the event separately and is not a template value.
            LoggerInstance.Write(level, exception, messageTemplate);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="level"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Write<T>(LogEventLevel level, Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Write(level, exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="level"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Write<T0, T1>(LogEventLevel level, Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Write(level, exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="level"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Write<T0, T1, T2>(LogEventLevel level, Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Write(level, exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Write()
        /// </summary>
        /// <param name="level"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Write(LogEventLevel level, Exception exception, string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Write(level, exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// IsEnabled()
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public bool IsEnabled(LogEventLevel level)
        {
            // Lets callers skip building costly arguments when the level would be filtered out
            // anyway.
            return LoggerInstance.IsEnabled(level);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <param name="messageTemplate"></param>
        public void Verbose(string messageTemplate)
        {
            // All Verbose overloads forward to LoggerInstance, so events below the configured
            // minimum level are dropped there.
            LoggerInstance.Verbose(messageTemplate);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Verbose<T>(string messageTemplate, T propertyValue)
        {
            LoggerInstance.Verbose(messageTemplate, propertyValue);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Verbose<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Verbose(messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Verbose<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Verbose(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Verbose(string messageTemplate, params object[] propertyValues)
        {
            // A null or empty array binds no values, so template holes stay unfilled.
            LoggerInstance.Verbose(messageTemplate, propertyValues);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Verbose(Exception exception, string messageTemplate)
        {
            LoggerInstance.Verbose(exception, messageTemplate);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Verbose<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Verbose(exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Verbose<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Verbose(exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Verbose<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Verbose(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Verbose()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Verbose(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            // Same positional binding as the params overloads without an exception.
            LoggerInstance.Verbose(exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <param name="messageTemplate"></param>
        public void Debug(string messageTemplate)
        {
            // The Debug overloads mirror the Verbose ones, one level higher.
            LoggerInstance.Debug(messageTemplate);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Debug<T>(string messageTemplate, T propertyValue)
        {
            LoggerInstance.Debug(messageTemplate, propertyValue);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Debug<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Debug(messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Debug<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Debug(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Debug(string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Debug(messageTemplate, propertyValues);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Debug(Exception exception, string messageTemplate)
        {
            LoggerInstance.Debug(exception, messageTemplate);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Debug<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Debug(exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Debug<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Debug(exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Debug<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Debug(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Debug()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Debug(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Debug(exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <param name="messageTemplate"></param>
        public void Information(string messageTemplate)
        {
            // This overload is also used by CreateLogger for the startup lines and InfoLogList
            // entries.
            LoggerInstance.Information(messageTemplate);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Information<T>(string messageTemplate, T propertyValue)
        {
            LoggerInstance.Information(messageTemplate, propertyValue);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Information<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Information(messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Information<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Information(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Information(string messageTemplate, params object[] propertyValues)
        {
            // Values bind by position.
            LoggerInstance.Information(messageTemplate, propertyValues);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Information(Exception exception, string messageTemplate)
        {
            LoggerInstance.Information(exception, messageTemplate);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Information<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Information(exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Information<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Information(exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Information<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Information(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Information()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Information(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Information(exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <param name="messageTemplate"></param>
        public void Warning(string messageTemplate)
        {
            // The Warning overloads mirror the Information ones.
            LoggerInstance.Warning(messageTemplate);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Warning<T>(string messageTemplate, T propertyValue)
        {
            LoggerInstance.Warning(messageTemplate, propertyValue);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Warning<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Warning(messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Warning<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Warning(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Warning(string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Warning(messageTemplate, propertyValues);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Warning(Exception exception, string messageTemplate)
        {
            LoggerInstance.Warning(exception, messageTemplate);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Warning<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Warning(exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Warning<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Warning(exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Warning<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Warning(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Warning()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Warning(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Warning(exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <param name="messageTemplate"></param>
        public void Error(string messageTemplate)
        {
            // The Error overloads forward unchanged, so an exception argument ends up on
            // LogEvent.Exception. EventBusSink keys on that property.
            LoggerInstance.Error(messageTemplate);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Error<T>(string messageTemplate, T propertyValue)
        {
            LoggerInstance.Error(messageTemplate, propertyValue);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Error<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Error(messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Error<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Error(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Error(string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Error(messageTemplate, propertyValues);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Error(Exception exception, string messageTemplate)
        {
            LoggerInstance.Error(exception, messageTemplate);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Error<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Error(exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Error<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Error(exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Error<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Error(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Error()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Error(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Error(exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <param name="messageTemplate"></param>
        public void Fatal(string messageTemplate)
        {
            // Fatal is the highest level, so it passes any minimum level Serilog allows.
            LoggerInstance.Fatal(messageTemplate);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Fatal<T>(string messageTemplate, T propertyValue)
        {
            LoggerInstance.Fatal(messageTemplate, propertyValue);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Fatal<T0, T1>(string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Fatal(messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Fatal<T0, T1, T2>(string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Fatal(messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Fatal(string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Fatal(messageTemplate, propertyValues);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        public void Fatal(Exception exception, string messageTemplate)
        {
            LoggerInstance.Fatal(exception, messageTemplate);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue"></param>
        public void Fatal<T>(Exception exception, string messageTemplate, T propertyValue)
        {
            LoggerInstance.Fatal(exception, messageTemplate, propertyValue);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        public void Fatal<T0, T1>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1)
        {
            LoggerInstance.Fatal(exception, messageTemplate, propertyValue0, propertyValue1);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <typeparam name="T0"></typeparam>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValue0"></param>
        /// <param name="propertyValue1"></param>
        /// <param name="propertyValue2"></param>
        public void Fatal<T0, T1, T2>(Exception exception, string messageTemplate, T0 propertyValue0, T1 propertyValue1, T2 propertyValue2)
        {
            LoggerInstance.Fatal(exception, messageTemplate, propertyValue0, propertyValue1, propertyValue2);
        }
        /// <summary>
        /// Fatal()
        /// </summary>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        public void Fatal(Exception exception, string messageTemplate, params object[] propertyValues)
        {
            LoggerInstance.Fatal(exception, messageTemplate, propertyValues);
        }
        /// <summary>
        /// Bind()
        /// </summary>
        /// <param name="messageTemplate"></param>
        /// <param name="propertyValues"></param>
        /// <param name="parsedTemplate"></param>
        /// <param name="boundProperties"></param>
        /// <returns></returns>
        public bool BindMessageTemplate(string messageTemplate, object[] propertyValues, out MessageTemplate parsedTemplate, out IEnumerable<LogEventProperty> boundProperties)
        {
            // The result and out values come straight from LoggerInstance's Serilog binding.
            return LoggerInstance.BindMessageTemplate(messageTemplate, propertyValues, out parsedTemplate, out boundProperties);
        }
        /// <summary>
        /// BindProperty()
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="value"></param>
        /// <param name="destructureObjects"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        public bool BindProperty(string propertyName, object value, bool destructureObjects, out LogEventProperty property)
        {
            // Binding uses LoggerInstance's destructuring rules. With destructureObjects false,
            // value is captured as a scalar or its string form.
            return LoggerInstance.BindProperty(propertyName, value, destructureObjects, out property);
        }
        #endregion
    }
}
