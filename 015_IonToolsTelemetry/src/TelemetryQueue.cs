/*
 * Delivers queued telemetry batches on a background task, so Enqueue does not wait for the
 * network. Enqueue stores the batch, signals an event and starts a worker if none is running. The
 * worker waits on that event, drains the queue through ITelemetryService.PostAsync one batch at a
 * time, and then signals a second event that internal code can wait on. Dispose cancels the token,
 * which stops new workers and ends the current one at its next check.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ion.Telemetry.Models;
using Microsoft.Extensions.Logging;

namespace Ion.Tools.Telemetry
{
    internal class TelemetryQueue : ITelemetryQueue, IDisposable
    {
        private readonly ConcurrentQueue<List<ITelemetryData>> queue;
        private readonly CancellationTokenSource cancellationTokenSource;
        /// <summary>
        /// Auto-reset: each Set releases one WaitOne and then clears. Several Enqueue calls made
        /// before the worker wakes therefore give a single wake-up, and the inner drain loop still
        /// picks up every one of those batches.
        /// </summary>
        private readonly AutoResetEvent queueItemAddedEvent;
        private readonly AutoResetEvent queueProcessedEvent;
        private ILogger<TelemetryQueue> logger;
        private ITelemetryService telemetryService;
        private Task? processingTask;

        public TelemetryQueue(ITelemetryService service, ILogger<TelemetryQueue> logger)
        {
            telemetryService = service;
            this.logger = logger;
            queue = new ConcurrentQueue<List<ITelemetryData>>();
            cancellationTokenSource = new CancellationTokenSource();
            queueItemAddedEvent = new AutoResetEvent(false);
            queueProcessedEvent = new AutoResetEvent(false);
        }

        internal WaitHandle QueueProcessedEvent => queueProcessedEvent;
        
        public void Enqueue(List<ITelemetryData> data)
        {
            queue.Enqueue(data);
            queueItemAddedEvent.Set();
            StartProcessing();
        }

        public void Dispose()
        {
            cancellationTokenSource.Cancel();
        }

        private void StartProcessing()
        {
            if (cancellationTokenSource.IsCancellationRequested)
            {
                return;
            }

            // A new worker starts only when none exists or the previous one has finished, for
            // example after an exception ended it.
            if (processingTask == null || processingTask.IsCompleted)
            {
                processingTask = Task.Run(
                    async () =>
                    {
                        try
                        {
                            logger.LogInformation("Starting telemetry processing...");
                            await ProcessQueueAsync(cancellationTokenSource.Token);
                        }
                        catch (Exception e)
                        {
                            logger.LogCritical(e, "Error while processing telemetry queue");
                        }
                    });
            }
        }

        private async Task ProcessQueueAsync(CancellationToken cancellationToken)
        {
            while (!cancellationToken.IsCancellationRequested)
            {
                // Wait for the event to be set
                queueItemAddedEvent.WaitOne();

                // Process all items in the queue
                while (queue.TryDequeue(out var data))
                {
                    // Checked once per batch, so cancellation stops the drain and the batch that
                    // was just dequeued is not sent.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        break;
                    }

                    try
                    {
                        // Only an exception thrown by PostAsync reaches this catch; a failed
                        // Result is not inspected here.
                        await telemetryService.PostAsync(data, cancellationToken);
                    }
                    catch (Exception e)
                    {
                        logger.LogError(e, "Error while processing telemetry queue");
                    }
                }

                // Set after every drain pass, including one that cancellation cut short.
                queueProcessedEvent.Set();
            }
        }
    }
}
