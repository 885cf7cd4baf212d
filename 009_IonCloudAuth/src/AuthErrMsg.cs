namespace Ion.Cloud.Auth
{
    /// <summary>
    /// Login failure codes; they are cast to LogInStatus, so they keep its negated HTTP values.
    /// </summary>
    public enum AuthErrMsg
    {
        UNAUTHORIZED = -401,
        GENERIC_EXCEPTION = -500
    }
}
