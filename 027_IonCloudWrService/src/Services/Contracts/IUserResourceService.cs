/*
 * Declares three asynchronous lookups, each yielding a Result that wraps a list of IonFile
 * entries, so callers get a list or a failure rather than a bare exception.
 */
using Ion.Cloud.Service.Models;
using Ion.Cloud.Wr.Service.Models;
using Ion.Tools.Results;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Ion.Cloud.Wr.Service.Services.Contracts
{
    public interface IUserResourceService
    {
        /// <summary>
        /// The cancellation token defaults, so callers may omit it on any of these calls.
        /// </summary>
        Task<Result<List<IonFile>>> GetUserTemplates(CancellationToken cancellationToken = default);
        Task<Result<List<IonFile>>> GetUserReportDrafts(CancellationToken cancellationToken = default);
        Task<Result<List<IonFile>>> GetUserFilters(CancellationToken cancellationToken = default);
    }
}
