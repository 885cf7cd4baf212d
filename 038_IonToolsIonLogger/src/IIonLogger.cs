/*
 * Serilog ILogger extended with its config, log folder, explicit flush and dispose, and
 * subscriptions to an in-process event bus.
 */
using Ion.Tools.EventBus;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger.Models;
using Serilog;
using Serilog.Core;
using System;
using System.Collections.Generic;

namespace Ion.Tools.IonLogger
{
    public interface IIonLogger : ILogger, IDisposable
    {
        ILogger LoggerInstance { get; }

        /// <summary>
        /// Returns the SeriLogFolder location 
        /// </summary>
        string GetLoggerFolder();

        IonLoggerConfig GetLoggerConfig();

        void FlushAndClose();

        void DisposeLogger();

        /// <summary>
        /// The returned token is what UnSubscribeFromEventBus takes to remove this subscription.
        /// </summary>
        SubscriptionToken SubscribeToEventBus(Action<IonMessage> action);

        bool UnSubscribeFromEventBus(SubscriptionToken token);

        /// <summary>
        /// The ForContext overloads return IIonLogger rather than Serilog's ILogger, so child
        /// loggers keep the members above.
        /// </summary>
        IIonLogger ForContext(ILogEventEnricher enricher);

        IIonLogger ForContext(IEnumerable<ILogEventEnricher> enrichers);

        IIonLogger ForContext(string propertyName, object value, bool destructureObjects = false);

        IIonLogger ForContext<TSource>();

        IIonLogger ForContext(Type source);
    }
}
