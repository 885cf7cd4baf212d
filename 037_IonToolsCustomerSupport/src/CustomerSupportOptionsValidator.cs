/*
 * Checks CustomerSupportOptions: the endpoint must be non-empty and must not end in '/', because
 * the file service appends paths that begin with '/' and would otherwise build a double slash.
 */
using Microsoft.Extensions.Options;

namespace Ion.Tools.CustomerSupport
{
	internal class CustomerSupportOptionsValidator : IValidateOptions<CustomerSupportOptions>
	{
		public ValidateOptionsResult Validate(string name, CustomerSupportOptions options)
		{
			if (string.IsNullOrEmpty(options.EndPoint))
			{
				return ValidateOptionsResult.Fail($"{nameof(options.EndPoint)} cannot be null or empty");
			}

			if (options.EndPoint.EndsWith("/"))
			{
				return ValidateOptionsResult.Fail($"{nameof(options.EndPoint)} cannot end with '/'");
			}

			return ValidateOptionsResult.Success;
		}
	}
}
