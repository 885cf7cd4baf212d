/*
 * Serilog sink that turns each log event into an IonMessage and publishes it on an in-memory
 * EventBus. When a format provider is given, the text comes from the event's own message
 * rendering. Otherwise it comes from a fixed output template. Subscribers to the bus therefore
 * receive every event that passes the logger's level filter.
 */
using Ion.Tools.EventBus;
using Ion.Tools.IonLogger.Config;
using Ion.Tools.IonLogger.Models;

using Serilog.Configuration;
using Serilog.Core;
using Serilog.Events;
using Serilog.Formatting;
using Serilog.Formatting.Display;

using System;
using System.IO;

namespace Ion.Tools.IonLogger.EventBusInMemory
{

    /// <summary>
    /// EventBusSink, Logger-Sink !will emit messages to EventBus!
    /// </summary>
    public class EventBusSink : ILogEventSink
    {
        #region Fields
        private IFormatProvider _formatProvider;
        /// <summary>
        /// Built once from OutputTemplate with no format provider, and used only when
        /// _formatProvider is null.
        /// </summary>
        private readonly ITextFormatter _textFormatter = new MessageTemplateTextFormatter(OutputTemplate, null);
        private const string OutputTemplate = "{Timestamp} [{Level}] {Message}{Exception}";
        private EventBus.EventBus _eventBus;
        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventBus"></param>
        /// <param name="formatProvider"></param>
        public EventBusSink(EventBus.EventBus eventBus, IFormatProvider formatProvider)
        {
            _eventBus = eventBus;
            _formatProvider = formatProvider;
        }

        /// <summary>
        /// Emit()
        /// </summary>
        /// <param name="logEvent"></param>
        public void Emit(LogEvent logEvent)
        {
            if (logEvent == null)
            {
                throw new ArgumentNullException(nameof(logEvent));
            }

            string renderedMessage = "";
            // With a provider, only the message itself is rendered, so timestamp, level and
            // exception text are absent; the template path includes all three.
            if (_formatProvider != null)
            {
                renderedMessage = logEvent.RenderMessage(_formatProvider);
            }
            else
            {
                var writer = new StringWriter();
                _textFormatter.Format(logEvent, writer);
                renderedMessage = writer.ToString();
            }

            // The exception object also travels on the message, so subscribers can inspect it
            // apart from the rendered text.
            if (logEvent.Exception is object)
            {
                // The Serilog level is cast numerically to EventLevel rather than mapped by name.
                _eventBus.Publish(new IonMessage((EventLevel)logEvent.Level, logEvent.Exception, renderedMessage, logEvent.Timestamp));
                return;
            }
            else
            {
                _eventBus.Publish(new IonMessage((EventLevel)logEvent.Level, renderedMessage, logEvent.Timestamp));
            }
        }
    }
}
