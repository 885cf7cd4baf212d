namespace Ion.Tools.EventBus.Config.Interfaces
{
    /// <summary>
    /// Settings handed to an EventBus; the in-memory bus needs none.
    /// </summary>
    public interface IEventBusConfiguration
    {
    }
}
