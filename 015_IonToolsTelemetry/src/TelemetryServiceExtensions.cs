/*
 * Convenience overloads that send one item, or a default-constructed item of a given type, as a
 * one-element batch through ITelemetryService.PostAsync.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.Results;
using Ion.Telemetry.Models;

namespace Ion.Tools.Telemetry
{
    public static class TelemetryServiceExtensions
    {
        public static Task<Result> PostAsync(this ITelemetryService service, ITelemetryData data,
            CancellationToken cancellationToken)
        {
            return service.PostAsync(new List<ITelemetryData>(1) {data}, cancellationToken);
        }

        /// <summary>
        /// Calls the single-item overload above, so the new instance goes out as a batch of one.
        /// </summary>
        public static Task<Result> PostAsync<TTelemetryData>(this ITelemetryService service,
            CancellationToken cancellationToken)
            where TTelemetryData : ITelemetryData, new()
        {
            return service.PostAsync(new TTelemetryData(), cancellationToken);
        }
    }
}
