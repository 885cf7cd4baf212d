namespace Ion.Tools.CustomerSupport
{
	/// <summary>
	/// A token from AcquireAccessTokenAsync, handed back to UploadFileAsync.
	/// </summary>
	public interface IAccessToken
	{
	}
}
