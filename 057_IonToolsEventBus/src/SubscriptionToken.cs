using System;

namespace Ion.Tools.EventBus
{
    /// <summary>
    /// Handed out by EventBus.Subscribe; EventBus.Unsubscribe ends the subscription it stands for.
    /// </summary>
    public sealed class SubscriptionToken
    {
        internal IDisposable Subscription { get; }

        internal SubscriptionToken(IDisposable subscription)
        {
            Subscription = subscription;
        }
    }
}
