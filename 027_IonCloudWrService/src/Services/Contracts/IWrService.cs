/*
 * Declares two asynchronous operations that each return a Result: one yields a Uri, the other a
 * WrDownloadedFile produced from a single IonFile.
 */
using Ion.Cloud.Service.Models;
using Ion.Cloud.Wr.Service.Models;
using Ion.Tools.Results;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Ion.Cloud.Wr.Service.Services.Contracts
{
    public interface IWrService
    {
        /// <summary>
        /// Takes three IonFile inputs plus a string, and the cancellation token may be omitted.
        /// </summary>
        Task<Result<Uri>> GetReportUri
        (
            IonFile padfx,
            IonFile reportTemplate,
            IonFile filter,
            string rootStructureObject,
            CancellationToken cancellationToken = default
        );

        Task<Result<WrDownloadedFile>> CreatePdf
        (
            IonFile rdft,
            CancellationToken cancellationToken = default
        );
    }
}
