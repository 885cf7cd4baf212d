// Stands in for the SDK's (Ion.Sdk.Ici) names of backend actions and their states, reported to callers as text.
namespace Ion.Sdk.Ici
{
    public static class BackendAction
    {
        public const string DownloadAutoTestBinary = "DownloadAutoTestBinary";
        public const string UploadAutoTestBinary = "UploadAutoTestBinary";
    }

    public static class BackendActionState
    {
        public const string Started = "Started";
        public const string Completed = "Completed";
    }
}
