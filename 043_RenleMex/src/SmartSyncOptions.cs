using Microsoft.Extensions.Options;

namespace RenleMex
{
    /// <summary>
    /// These are the sync configuration options that are loaded from configuration and passed 
    /// into sync services that are configured to use a background queue for processing.
    /// </summary>
    public sealed record SmartSyncOptions
    {
        /// <summary>
        /// When using a background processing queue, this specifies how long the background thread will
        /// wait in between runs.
        /// </summary>
        public int ProcessingPeriodInMilliseconds { get; set; } = 5 * 60 * 1000;
        /// <summary>
        /// When using a background processing queue, this specifies how long to wait before starting
        /// processing. This is useful to allow a service to start and deal with initial requests before
        /// initiating the background processing.
        /// </summary>
        public int StartDelayInMilliseconds { get; set; } = 1 * 60 * 1000;
        /// <summary>
        /// This determines how many uploads can run concurrently.
        /// </summary>
        public int MaxConcurrentUploads { get; set; }
        /// <summary>
        /// This determines how many downloads can run concurrently.
        /// </summary>
        public int MaxConcurrentDownloads { get; set; }

        /// <summary>
        /// Checked whenever the options are loaded; the name is ignored, so every named instance
        /// gets the same rules.
        /// </summary>
        internal sealed class Validator : IValidateOptions<SmartSyncOptions>
        {
            public ValidateOptionsResult Validate(string name, SmartSyncOptions options)
            {
                // Checks stop at the first failure, so only one message is reported even when
                // several values are negative. Zero passes, and the defaults of 300000 ms (5
                // minutes) and 60000 ms (1 minute) pass as well.
                if (options.ProcessingPeriodInMilliseconds < 0)
                {
                    return ValidateOptionsResult.Fail($"{nameof(ProcessingPeriodInMilliseconds)} must be 0 or greater");
                }
                if (options.StartDelayInMilliseconds < 0)
                {
                    return ValidateOptionsResult.Fail($"{nameof(StartDelayInMilliseconds)} must be 0 or greater");
                }
                // No upper bound is checked, and the unset default of 0 passes.
                if (options.MaxConcurrentUploads < 0)
                {
                    return ValidateOptionsResult.Fail($"{nameof(MaxConcurrentUploads)} must be 0 or greater");
                }
                if (options.MaxConcurrentDownloads < 0)
                {
                    return ValidateOptionsResult.Fail($"{nameof(MaxConcurrentDownloads)} must be 0 or greater");
                }
                return ValidateOptionsResult.Success;
            }
        }
    }
}
