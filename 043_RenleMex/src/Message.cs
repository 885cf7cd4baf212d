/*
 * Defines the message reported with the error published when a sync run's worker throws.
 */
namespace RenleMex
{
    using Ion.Tools.Results;


    public static class Message
    {
        public static readonly Ion.Tools.Results.Message SyncAgentWorkerFailed = new Ion.Tools.Results.Message(nameof(SyncAgentWorkerFailed));
    }
}
