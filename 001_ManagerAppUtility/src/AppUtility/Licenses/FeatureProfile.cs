namespace AppUtility.Licenses
{
    /// <summary>
    /// Imported statically by the edition builders; they use none of its members yet.
    /// </summary>
    public static class FeatureProfile
    {
    }
}
