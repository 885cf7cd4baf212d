/*
 * Moves an auto test group between the instrument and the caller over the stored channel. Each
 * transfer raises a Started action state, rejects IP channels by raising Completed and then
 * throwing, and runs a worker on the channel cast to an MI3309 channel. The worker's progress is
 * forwarded as (percent, 100), and the transfer ends with a 100/100 report and Completed. Any
 * failure inside the transfer is wrapped in DeltaAutoTestDownloadException. Disposing the
 * manipulator closes and disposes the channel it was given.
 */
namespace Ion.Sdk.Delta
{
    using Exceptions;
    using Ici;
    using Ici.Data.InstrumentSpecific.Delta;
    using Interfaces;
    using Models;
    using Parser;
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    /// <summary>
    /// Manipulator class for Auto Test functionality.
    /// </summary>
    public class AutoTestManipulator : IHandlerDelegate, IDisposable
    {
        /// <summary>
        /// Shared by both transfers and closed by Dispose(true), so the manipulator owns the
        /// channel once it is constructed.
        /// </summary>
        internal InstrumentChannel Channel;

        /// <summary>
        /// Invoked with (percent, 100) during transfers.
        /// </summary>
        private ProgressChangedHandler _progressUpdateEvent;

        private ActionStateHandler _actionStateEvent;

        private bool disposed;

        /// <summary>
        /// Progress updates while (up-/down)loading Autotest Groups.
        /// </summary>
        public event ProgressChangedHandler ProgressUpdateEvent
        {
            add
            {
                // Lock-free add: combine with the value last read and install it only if the field
                // still holds that value; if another thread changed it, CompareExchange returns
                // the newer delegate and the loop retries with it.
                ProgressChangedHandler exchange, value2 = _progressUpdateEvent;
                do
                {
                    exchange = value2;
                    value2 = System.Threading.Interlocked.CompareExchange(ref _progressUpdateEvent, exchange + value, value2);
                }
                while (value2 != exchange);
            }
            remove
            {
                // Same retry loop as add, but removes the handler.
                ProgressChangedHandler exchange, value2 = _progressUpdateEvent;
                do
                {
                    exchange = value2;
                    value2 = System.Threading.Interlocked.CompareExchange(ref _progressUpdateEvent, exchange - value, value2);
                }
                while (value2 != exchange);
            }
        }

        /// <summary>
        /// Action State Event handler for BackendActionState Events.
        /// </summary>
        public event ActionStateHandler ActionStateEvent
        {
            add
            {
                // Same CompareExchange retry pattern as the progress event.
                ActionStateHandler exchange, value2 = _actionStateEvent;
                do
                {
                    exchange = value2;
                    value2 = System.Threading.Interlocked.CompareExchange(ref _actionStateEvent, exchange + value, value2);
                }
                while (value2 != exchange);
            }
            remove
            {
                ActionStateHandler exchange, value2 = _actionStateEvent;
                do
                {
                    exchange = value2;
                    value2 = System.Threading.Interlocked.CompareExchange(ref _actionStateEvent, exchange - value, value2);
                }
                while (value2 != exchange);
            }
        }

        internal AutoTestManipulator(InstrumentChannel instrumentChannel)
        {
            this.Channel = instrumentChannel;
        }

        /// <summary>
        /// Downloads the auto test group from the device.
        /// </summary>
        /// <returns>The auto test group.</returns>
        public async Task<DeltaAutoTestGroup> DownloadAutoTestGroupAsync()
        {
            // Started is raised before the protocol check, so listeners see Started followed by
            // Completed even when the channel is rejected.
            this._actionStateEvent?.Invoke(BackendAction.DownloadAutoTestBinary, BackendActionState.Started);

            if (this.Channel.CommunicationProtocol == ProtocolType.Ip)
            {
                // Completed is raised before throwing, so every Started gets a matching Completed
                // on this path.
                this._actionStateEvent?.Invoke(BackendAction.DownloadAutoTestBinary, BackendActionState.Completed);
                throw new IppMismatchException();
            }

            try
            {
                // Any other channel type throws InvalidCastException here, which surfaces wrapped
                // in DeltaAutoTestDownloadException.
                var worker = ((Ici.Communication.Standard.MI3309.Mi3309InstrumentChannel)this.Channel).DownloadDeltaAutoTestGroup();
                worker.Progress += (a, b) => this._progressUpdateEvent?.Invoke((long)b.Percentage, 100);
                var response = await worker.ExecuteAsync().ConfigureAwait(false);

                // Item2 carries the encoded group data, and Item1 carries the values the
                // instrument is identified from.
                DeltaAutoTestGroup dat = MainParser.DecodeData(response.Item2);
                dat.Instrument = Ici.Communication.Standard.Factories.InstrumentFactory.ParseFromMwhValues(response.Item1);
                // Sent explicitly so listeners always finish at 100 of 100, whatever the worker
                // last reported.
                this._progressUpdateEvent?.Invoke(100, 100);
                this._actionStateEvent?.Invoke(BackendAction.DownloadAutoTestBinary, BackendActionState.Completed);

                return dat;
            }
            catch (Exception e)
            {
                // Decoding and cast failures land here too; Completed is not raised on this path.
                throw new DeltaAutoTestDownloadException(e);
            }
        }

        /// <summary>
        /// Uploads the auto test group.
        /// </summary>
        /// <param name="groupIn">The auto test group to upload.</param>
        /// <returns>True if successful</returns>
        public bool UploadAutoTestGroup(DeltaAutoTestGroup groupIn)
        {
            // Encoding runs before Started, so an encoding exception propagates unwrapped and no
            // action state is raised.
            List<DeltaAutoTest> at = MainParser.EncodedData(groupIn);

            this._actionStateEvent?.Invoke(BackendAction.UploadAutoTestBinary, BackendActionState.Started);

            if (this.Channel.CommunicationProtocol == ProtocolType.Ip)
            {
                this._actionStateEvent?.Invoke(BackendAction.UploadAutoTestBinary, BackendActionState.Completed);
                throw new IppMismatchException();
            }

            try
            {
                var worker = ((Ici.Communication.Standard.MI3309.Mi3309InstrumentChannel)this.Channel).UploadDeltaAutoTestGroup(at);
                worker.Progress += (_, a) => this._progressUpdateEvent?.Invoke((long)a.Percentage, 100);
                // Blocks the calling thread until the worker finishes; a worker failure is thrown
                // from GetResult and caught below.
                worker.ExecuteAsync().GetAwaiter().GetResult();

                this._progressUpdateEvent?.Invoke(100, 100);
                this._actionStateEvent?.Invoke(BackendAction.UploadAutoTestBinary, BackendActionState.Completed);

                return true;
            }
            catch (Exception e)
            {
                // Upload failures are wrapped in the same download exception type.
                throw new DeltaAutoTestDownloadException(e);
            }
        }

        /// <summary>
        /// The flag turns repeated calls into no-ops; when disposing is false, only the flag is set
        /// and the channel is left alone.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
            {
                return;
            }

            this.disposed = true;

            if (!disposing)
            {
                return;
            }

            if (this.Channel != null)
            {
                // Close runs first, and Dispose is called only if the channel implements
                // IDisposable.
                this.Channel.Close();
                (this.Channel as IDisposable)?.Dispose();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }
    }
}
