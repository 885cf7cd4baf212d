namespace Ion.Tools.Common;

/// <summary>
/// An event published through the <see cref="IEventAggregator"/>, carrying its payload.
/// </summary>
public class PubSubEvent<TPayload>
{
    public PubSubEvent(TPayload payload)
    {
        Payload = payload;
    }

    public TPayload Payload { get; }
}
