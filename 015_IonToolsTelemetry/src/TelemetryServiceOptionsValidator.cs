/*
 * Rejects telemetry options whose endpoint is blank or ends in a slash, or whose token lifetime is
 * not positive.
 */
using Microsoft.Extensions.Options;

namespace Ion.Tools.Telemetry;

internal sealed class TelemetryServiceOptionsValidator : IValidateOptions<TelemetryServiceOptions>
{
    public ValidateOptionsResult Validate(string? name, TelemetryServiceOptions options)
    {
        if (string.IsNullOrWhiteSpace(options.EndPoint))
        {
            return ValidateOptionsResult.Fail("EndPoint cannot be null or empty");
        }

        // A trailing slash would double up with the '/' that TelemetryService puts before each
        // request path.
        if (options.EndPoint.EndsWith("/"))
        {
            return ValidateOptionsResult.Fail("EndPoint cannot end with '/'");
        }
        
        if (options.AccessTokenExpiryInSeconds <= 0)
        {
            return ValidateOptionsResult.Fail("AccessTokenExpiryInSeconds must be greater than 0");
        }

        return ValidateOptionsResult.Success;
    }
}
