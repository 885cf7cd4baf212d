/*
 * Contract for sending one batch of telemetry data and reporting the outcome as a Result.
 */
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Ion.Tools.Results;
using Ion.Telemetry.Models;

namespace Ion.Tools.Telemetry
{
    public interface ITelemetryService
    {
        public Task<Result> PostAsync(List<ITelemetryData> data, CancellationToken cancellationToken);
    }
}
