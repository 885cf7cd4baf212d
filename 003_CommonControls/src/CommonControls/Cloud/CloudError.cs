/*
 * Holds one cloud error status constant, named for an exceeded quota.
 */
namespace CommonControls.Cloud
{
    public static class CloudError
    {
        public const int STATUS_EXCEEDED_QUOTA = -402;
    }
}
