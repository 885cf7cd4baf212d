// Stands in for the SDK's (Ion.Sdk.Ici) worker that runs one instrument operation and reports progress.
namespace Ion.Sdk.Ici.Communication.Standard
{
    using System;
    using System.Threading.Tasks;

    public class WorkerProgressEventArgs : EventArgs
    {
        public WorkerProgressEventArgs(double percentage)
        {
            Percentage = percentage;
        }

        public double Percentage { get; }
    }

    public class ChannelWorker<T>
    {
        private readonly Func<Action<double>, T> work;

        public ChannelWorker(Func<Action<double>, T> work)
        {
            this.work = work;
        }

        public event EventHandler<WorkerProgressEventArgs> Progress;

        public Task<T> ExecuteAsync()
        {
            return Task.Run(() => work(percentage => Progress?.Invoke(this, new WorkerProgressEventArgs(percentage))));
        }
    }
}
