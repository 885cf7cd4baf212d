// Stands in for the instrument communication layer of the SDK (Ion.Sdk.Ici): the channel to an instrument.
namespace Ion.Sdk.Ici
{
    public enum ProtocolType
    {
        Serial,
        Ip
    }

    public abstract class InstrumentChannel
    {
        protected InstrumentChannel(ProtocolType communicationProtocol)
        {
            CommunicationProtocol = communicationProtocol;
        }

        public ProtocolType CommunicationProtocol { get; }

        public bool IsClosed { get; private set; }

        public virtual void Close()
        {
            IsClosed = true;
        }
    }
}
