/*
 * Wraps the raw token text, which defaults to empty rather than null.
 */
namespace Ion.Tools.CustomerSupport
{
	internal class JwtAccessToken : IAccessToken
	{
		public string Token { get; set; } = string.Empty;
	}
}
