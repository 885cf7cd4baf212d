/*
 * Contracts of the sync agent: a disposable agent with a status, started with optional
 * SmartSyncOptions configuration and then stopped. A factory builds an agent over cache
 * operations, and a worker has upload and download concurrency limits and a state holding the
 * cloud status.
 */
namespace RenleMex
{
    using System;
    using System.Threading.Tasks;


    public interface ISyncAgent:
        IDisposable
    {
        SyncAgentStatus Status { get; }

        void Start(Action<SmartSyncOptions> configure = null);

        void Stop();

        Task EvaluateCloudStatusAsync();
    }


    public interface ISyncAgentFactory
    {
        ISyncAgent CreateSyncAgent(ICacheOperations cacheOperations);
    }


    public interface ISyncAgentWorker
    {
        int MaxConcurrentUploads { get; set; }

        int MaxConcurrentDownloads { get; set; }

        ISyncAgentWorkerState State { get; }

        void DoWork(ICacheOperations cacheOperations, System.Threading.CancellationToken cancellationToken);
    }


    public interface ISyncAgentWorkerState
    {
        CloudStatus CloudStatus { get; }
    }
}
