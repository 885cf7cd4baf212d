/*
 * Deployment tiers; the name appears in log file names, and None means unset.
 */
namespace Ion.Tools.IonLogger.Config
{
    public enum DeploymentEnvironment
    {
        None = -1,

        Local = 0,
        Development = 1,
        Integration = 2,
        Testing = 3,
        Staging = 4,
        Production = 5,


    }
}
