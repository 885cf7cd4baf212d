/*
 * Error type for rejected access tokens; it passes the message and -1 to Error.
 */
using Ion.Tools.Results;

namespace Ion.Tools.CustomerSupport.Errors
{
	internal class AccessTokenError : Error
	{
		public AccessTokenError(string message) : base(message, -1)
		{

		}
	}
}
