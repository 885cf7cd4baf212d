namespace Ion.Tools.EventBus.Events
{
    /// <summary>
    /// Base of every event published on the EventBus.
    /// </summary>
    public abstract class EventBase
    {
    }
}
