namespace RenleMex.Extensions
{
    using System;
    using System.IO;
    using System.Threading;


    public static class FileInfoExtensions
    {
        /// <summary>
        /// Cancels an upload after 30 seconds plus one second for each 64 KiB of the file.
        /// </summary>
        public static CancellationTokenSource CreateUploadCts(this FileInfo fileInfo) =>
            new CancellationTokenSource(TimeSpan.FromSeconds(30 + fileInfo.Length / (64 * 1024)));
    }
}
