/*
 * Defines three license result codes, with zero meaning no error.
 */
namespace AppUtility.Licenses
{
    public enum LicenseError
    {
        NoError = 0,
        LicenseAlreadyEntered = 1,
        LicenseInvalid = 2
    }
}
