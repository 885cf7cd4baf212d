/*
 * Declares progress and action-state callback signatures and an interface that exposes both as
 * events.
 */
using Ion.Sdk.Ici.Data;

namespace Ion.Sdk.Delta.Interfaces
{
    public delegate void ProgressChangedHandler(long currentValue, long finalValue);
    public delegate void ActionStateHandler(string actionName, string actionState);

    public interface IHandlerDelegate
    {
        event ProgressChangedHandler ProgressUpdateEvent;
        event ActionStateHandler ActionStateEvent;
    }
}
