namespace Ion.Tools.Updates
{
    /// <summary>
    /// Bound from configuration or a delegate, then checked by UpdatesRepositoryOptionsValidator.
    /// </summary>
    public sealed class UpdatesRepositoryOptions
    {
        /// <summary>
        /// 81920 bytes, which is 80 KiB.
        /// </summary>
        private const int DefaultBufferSize = 81920;

        /// <summary>
        /// Size of the byte buffer used when transfering update packages or release notes.
        /// Default: 81920
        /// </summary>
        public int TransferBufferSize { get; set; } = DefaultBufferSize;

        /// <summary>
        /// End-point used to communicate with releasemaker service.
        /// Default: https://releasemaker-api.vendor.example
        /// </summary>
        public string EndPoint { get; set; } = @"https://releasemaker-api.vendor.example";
    }
}
