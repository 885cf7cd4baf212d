/*
 * Connects the hub's ShowAlert event to an AlertBox. Subscribe sets the box's close delay and
 * passes each published payload to alertBox.Show, keeping the subscription; each call adds
 * another. Dispose passes all kept subscriptions to DisposeAll and then empties the list.
 */
using System.Reactive.Linq;
using Ion.Tools.Common;
using Ion.Tools.WPF.Events;
using Ion.Tools.WPF.Views;

namespace Ion.PvDbGui.Core.Mvvc.Helpers;

/// <summary>
/// Shows the alerts published on the event hub in an AlertBox.
/// </summary>
public class AlertBoxSubscription : IDisposable
{
    private readonly IEventAggregator _hub;
    private readonly List<IDisposable> _subscriptions = new();

    public AlertBoxSubscription(IEventAggregator hub)
    {
        _hub = hub;
    }

    public void Subscribe(AlertBox alertBox, int closeDelay)
    {
        alertBox.CloseDelay = closeDelay;
        _subscriptions.Add(_hub.Get<ShowAlert>().Subscribe(e => alertBox.Show(e.Payload)));
    }

    public void Dispose()
    {
        _subscriptions.DisposeAll();
        _subscriptions.Clear();
    }
}
