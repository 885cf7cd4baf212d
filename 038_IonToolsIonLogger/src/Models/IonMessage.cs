using Ion.Tools.EventBus.Events;
using Ion.Tools.IonLogger.Config;

using System;

namespace Ion.Tools.IonLogger.Models
{

    /// <summary>
    /// Ion-Message: Eventbus Message
    /// </summary>
    public class IonMessage : EventBase
    {

        #region Fields
        /// <summary>
        /// Internal, so code outside this assembly reads the level through GetEventLevel.
        /// </summary>
        internal EventLevel EventLevel
        {
            get;
        }
        /// <summary>
        /// Internal with no public accessor, so subscribers outside this assembly cannot read the
        /// exception.
        /// </summary>
        internal Exception Exception
        {
            get;
        }
        /// <summary>
        /// Logger Seri-Log's Message-Template.
        /// </summary>
        public string MessageTemplate
        {
            get;
        }
        /// <summary>
        /// Logger Seri-Log's PropertyValue.
        /// </summary>
        public object PropertyValue
        {
            // Each constructor sets at most one of PropertyValue and PropertyValues. The other
            // stays null.
            get;
        }
        /// <summary>
        /// Logger Seri-Log's TimeStamp.
        /// </summary>
        public System.DateTimeOffset TimeStamp
        {
            // The only settable property. Every other value is fixed by the constructor.
            get;
            set;
        }
        /// <summary>
        /// Logger Seri-Log's Property-Value-Array.
        /// </summary>
        public object[] PropertyValues
        {
            // Holds the array passed in. EventBusSink publishes messages with neither value set.
            get;
        }
        #endregion

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="timeStamp"></param>
        public IonMessage(EventLevel eventLevel, string messageTemplate, DateTimeOffset timeStamp)
        {
            // Exception, PropertyValue and PropertyValues stay null with this constructor.
            EventLevel = eventLevel;
            TimeStamp = timeStamp;
            MessageTemplate = messageTemplate;
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="timeStamp"></param>
        /// <param name="propertyValue"></param>
        public IonMessage(EventLevel eventLevel, string messageTemplate, DateTimeOffset timeStamp, object propertyValue)
        {
            EventLevel = eventLevel;
            MessageTemplate = messageTemplate;
            TimeStamp = timeStamp;
            PropertyValue = propertyValue;
        }


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="timeStamp"></param>
        /// <param name="propertyValues"></param>
        public IonMessage(EventLevel eventLevel, string messageTemplate, DateTimeOffset timeStamp, object[] propertyValues)
        {
            EventLevel = eventLevel;
            MessageTemplate = messageTemplate;
            TimeStamp = timeStamp;
            PropertyValues = propertyValues;
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="timeStamp"></param>
        public IonMessage(EventLevel eventLevel, Exception exception, string messageTemplate, DateTimeOffset timeStamp)
        {
            // EventBusSink uses this overload whenever the log event carries an exception.
            Exception = exception;
            EventLevel = eventLevel;
            TimeStamp = timeStamp;
            MessageTemplate = messageTemplate;
        }

        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="timeStamp"></param>
        /// <param name="propertyValue"></param>
        public IonMessage(EventLevel eventLevel, Exception exception, string messageTemplate, DateTimeOffset timeStamp, object propertyValue)
        {
            Exception = exception;
            EventLevel = eventLevel;
            MessageTemplate = messageTemplate;
            TimeStamp = timeStamp;
            PropertyValue = propertyValue;
        }


        /// <summary>
        /// ctor
        /// </summary>
        /// <param name="eventLevel"></param>
        /// <param name="exception"></param>
        /// <param name="messageTemplate"></param>
        /// <param name="timeStamp"></param>
        /// <param name="propertyValues"></param>
        public IonMessage(EventLevel eventLevel, Exception exception, string messageTemplate, DateTimeOffset timeStamp, object[] propertyValues)
        {
            Exception = exception;
            EventLevel = eventLevel;
            MessageTemplate = messageTemplate;
            TimeStamp = timeStamp;
            PropertyValues = propertyValues;
        }

        /// <summary>
        /// EventLevel getter
        /// </summary>
        /// <returns></returns>
        public EventLevel GetEventLevel()
        {
            // Public access point for the internal EventLevel property.
            return EventLevel;
        }
    }
}
