/*
 * Runs a worker periodically against a cache on a one-shot timer and tracks whether the agent is
 * Stopped, Idle or Working. Start arms the timer with the start delay. When the timer fires, a run
 * moves the agent to Working and calls the worker with a fresh cancellation token. Afterwards the
 * agent returns to Idle and re-arms with the processing period, or goes to Stopped if a stop was
 * requested during the run. Stop and Dispose cancel a run in progress instead of waiting for it,
 * and every status change happens under syncObject.
 */
namespace RenleMex
{
    using Events;
    using Ion.Tools.Results;
    using Microsoft.Extensions.Options;
    using System;
    using System.Collections.Concurrent;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Timers;
    using System.Threading.Tasks;


    internal sealed class SyncAgent:
        ISyncAgent,
        IDisposable,
        INotifyPropertyChanged
    {
        #region Private Fields

        private readonly ICacheOperations cacheOperations;
        private readonly SmartSyncOptions options;
        private readonly ISyncAgentWorker worker;
        private readonly System.Timers.Timer timer;

        /// <summary>
        /// Set while a stop waits for a running run to end. The run's cleanup reads it to decide
        /// between Stopped and Idle, then clears it.
        /// </summary>
        private bool pendingStop;
        /// <summary>
        /// Exists only while a run is in progress. Stop and Dispose cancel it, and the run's
        /// cleanup disposes it.
        /// </summary>
        private CancellationTokenSource currentCancellationTokenSource;

        private readonly object syncObject = new object();

        #endregion


        #region Public Properties

        public SyncAgentStatus Status { get; private set; } = SyncAgentStatus.Stopped;

        #endregion


        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion


        #region Internal Constructors

        internal SyncAgent(
            ICacheOperations cacheOperations,
            ISyncAgentWorker worker,
            IOptions<SmartSyncOptions> options)
        {
            this.cacheOperations = cacheOperations;
            this.worker = worker;
            this.options = options.Value;

            // AutoReset is false, so the timer fires once per arming and each finished run re-arms
            // it explicitly.
            timer = new System.Timers.Timer((double)this.options.StartDelayInMilliseconds)
            {
                AutoReset = false
            };

            timer.Elapsed += Timer_Elapsed;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Cancels the current run's token and stops the timer. From Idle the agent goes straight
        /// to Stopped. During a run, pendingStop stays set until the run's cleanup moves the agent
        /// to Stopped, and a second Stop before then returns at once.
        /// </summary>
        public void Stop()
        {
            lock (syncObject)
            {
                if (pendingStop)
                {
                    return;
                }

                timer.Stop();
                pendingStop = true;

                ClearCancellationTokenSource(cancel: true);

                if (Status == SyncAgentStatus.Idle)
                {
                    Set(SyncAgentStatus.Stopped);

                    pendingStop = false;
                }
            }
        }


        public void Start(Action<SmartSyncOptions> configure = null)
        {
            // The callback changes the agent's options object outside the lock, before the
            // worker's concurrency limits are copied from it.
            configure?.Invoke(this.options);

            lock (syncObject)
            {
                // Start is refused while pendingStop is set, which is the span between a stop
                // during a run and that run's end.
                if (pendingStop)
                {
                    throw new InvalidOperationException("Cannot start agent. Agent is stopping.");
                }

                // The limits are copied on every start, so values changed through configure reach
                // the worker each time the agent starts.
                worker.MaxConcurrentDownloads = options.MaxConcurrentDownloads;
                worker.MaxConcurrentUploads = options.MaxConcurrentUploads;

                // Every start outside a run waits the full start delay again. A run in progress
                // reschedules the timer itself when it ends.
                if (Status != SyncAgentStatus.Working)
                {
                    timer.Interval = (double)options.StartDelayInMilliseconds;
                    timer.Start();

                    Set(SyncAgentStatus.Idle);
                }
            }
        }


        /// <summary>
        /// Publishes Offline only when the availability check fails and the worker's last known
        /// status is not already Offline. A missing worker state counts as not Offline, and a
        /// successful check publishes nothing.
        /// </summary>
        public async Task EvaluateCloudStatusAsync()
        {
            var result =
                await cacheOperations.IsCloudAvailable();

            if (result.IsFailed && worker.State?.CloudStatus != CloudStatus.Offline)
            {
                Event.Publish(new CloudStatusChanged(CloudStatus.Offline));
            }
        }
        #endregion


        #region Event Handlers

        private void Timer_Elapsed(
            object sender,
            ElapsedEventArgs e)
        {
            CancellationToken token;

            lock (syncObject)
            {
                // A stop or dispose that came before this run has already taken effect.
                if (Status != SyncAgentStatus.Idle)
                {
                    return;
                }

                Set(SyncAgentStatus.Working);

                // Each run gets a new token source, so a cancel from Stop or Dispose affects only
                // this run.
                currentCancellationTokenSource = new CancellationTokenSource();
                token = currentCancellationTokenSource.Token;
            }

            try
            {
                // The worker runs synchronously on the timer's thread and outside the lock, so
                // Stop and Dispose can take the lock and cancel it meanwhile.
                worker.DoWork(
                    cacheOperations,
                    token);
            }
            catch (Exception ex)
            {
                // A failing run is reported as an event and not rethrown, so the cleanup below
                // still re-arms the timer.
                Event.Publish(new Error(Message.SyncAgentWorkerFailed, ex));
            }
            finally
            {
                lock (syncObject)
                {
                    // The status becomes Idle before the timer is re-armed, so the next firing
                    // passes the Idle check.
                    Set(pendingStop ? SyncAgentStatus.Stopped : SyncAgentStatus.Idle);

                    ClearCancellationTokenSource(cancel: false);

                    if (!pendingStop)
                    {
                        // Later runs wait the processing period, not the start delay.
                        timer.Interval = (double)options.ProcessingPeriodInMilliseconds;
                        timer.Start();
                    }

                    // Cleared in every case so that a later Start is not refused.
                    pendingStop = false;
                }
            }
        }

        #endregion


        #region Private Methods

        /// <summary>
        /// Every caller holds syncObject, so PropertyChanged handlers and event subscribers run
        /// inside the lock.
        /// </summary>
        private void Set(
            SyncAgentStatus status)
        {
            Status = status;
            OnPropertyChanged(nameof(Status));

            Event.Publish(new SyncAgentStatusChanged((this, status)));
        }


        /// <summary>
        /// The field is detached before cancelling, so it is already null even if a registered
        /// callback makes Cancel throw.
        /// </summary>
        private void ClearCancellationTokenSource(
            bool cancel = false)
        {
            var contentTokenSource = currentCancellationTokenSource;
            currentCancellationTokenSource = null;

            if (cancel)
            {
                contentTokenSource?.Cancel(throwOnFirstException: true);
            }

            contentTokenSource?.Dispose();
        }
        #endregion

        #region Dispose

        /// <summary>
        /// Stops and disposes the timer, cancels any run and reports Stopped at once, even while a
        /// run is still unwinding. That run's cleanup then reports Stopped a second time.
        /// </summary>
        public void Dispose()
        {
            lock (syncObject)
            {
                // A run in progress then ends in Stopped and does not restart the timer.
                if (Status == SyncAgentStatus.Working)
                {
                    pendingStop = true;
                }

                timer.Stop();
                timer.Dispose();

                ClearCancellationTokenSource(cancel: true);

                Set(SyncAgentStatus.Stopped);
            }
        }



        /// <summary>
        /// CallerMemberName supplies the caller's name when none is passed; Set passes the name
        /// explicitly.
        /// </summary>
        private void OnPropertyChanged(
            [CallerMemberName] string propertyName = null) =>
            PropertyChanged?.Invoke(
                this,
                new PropertyChangedEventArgs(propertyName));

        #endregion
    }
}
