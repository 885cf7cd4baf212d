namespace Ion.Tools.Results
{
    /// <summary>
    /// A reason that does not make a result fail.
    /// </summary>
    public class Warning : Reason
    {
        public Warning(string message)
        {
            Message = message;
        }

        /// <summary>
        /// The file was kept locally and will be uploaded when the cloud can be reached.
        /// </summary>
        public class PendingUploadToCloud : Warning
        {
            public PendingUploadToCloud() : base("Pending upload to cloud") { }
        }
    }
}
