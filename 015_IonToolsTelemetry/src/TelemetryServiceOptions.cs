/*
 * Settings for the telemetry endpoint base address and the token cache lifetime.
 */
namespace Ion.Tools.Telemetry
{
    public class TelemetryServiceOptions
    {
        public string EndPoint { get; set; } = "https://telemetryhub.example";
        public int AccessTokenExpiryInSeconds { get; set; } = 60;
    }
}
