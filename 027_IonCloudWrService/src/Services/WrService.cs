/*
 * Calls the report service client for two operations: getting an editor URL for a report built
 * from a data file, a template and an optional filter, and generating a PDF from a report draft.
 * Both methods assign a bearer token first, check their IonFile arguments, and map each file to a
 * "/Projects/..." or "/Files/..." path depending on IsProject before calling the client. Invalid
 * input and caught exceptions both come back as failed Results with code -1, and the exceptions
 * are logged first.
 */
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

using Newtonsoft.Json;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Configuration;

using Ion.Tools.IonLogger;
using Ion.Tools.Results;

using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;

using Ion.Cloud.Wr.Service.Models;
using Ion.Cloud.Wr.Service.WrApi;
using Ion.Cloud.Auth.Models.Contracts;

using Serilog;

namespace Ion.Cloud.Wr.Service.Services {
    public class WrService : BaseService, Ion.Cloud.Wr.Service.Services.Contracts.IWrService {
        public WrService(WrApi.IClient iClient, IAuthService authService, IIonLogger logger) : base(iClient, authService, logger){
        }

        /// <summary>
        /// Checks run in order and stop at the first failure: padfx, then reportTemplate, then
        /// filter only when one is supplied. A path counts as missing when it is null, empty or
        /// only whitespace.
        /// </summary>
        public async Task<Result<Uri>> GetReportUri(IonFile padfx, IonFile reportTemplate, IonFile filter, string rootStructureObject, CancellationToken cancellationToken=default) {
            try {
                // Token assignment sits inside the try, so an exception from it is also logged and
                // turned into a failed Result.
                if (!await AssignBearerToken())
                    return (Result<Uri>) ReturnErrorGettingAccessToken();

                // Check if parameters are valid
                if (padfx is null)
                    return (Result<Uri>) CreateCustomError("Padfx is null!", -1);

                if (string.IsNullOrEmpty(padfx.Path) || string.IsNullOrWhiteSpace(padfx.Path))
                    return (Result<Uri>) CreateCustomError("Padfx Path is null or empty!", -1);

                if (reportTemplate is null)
                    return (Result<Uri>) CreateCustomError("ReportTemplate is null!", -1);

                if (string.IsNullOrEmpty(reportTemplate.Path) || string.IsNullOrWhiteSpace(reportTemplate.Path))
                    return (Result<Uri>) CreateCustomError("ReportTemplate Path is null or empty!", -1);

                if (filter is not null) {
                    if (string.IsNullOrEmpty(filter.Path) || string.IsNullOrWhiteSpace(filter.Path))
                        return (Result<Uri>) CreateCustomError("Filter Path is null or empty!", -1);
                }

                // Path mapping example: a non-project padfx with Path "a/b.padfx" becomes
                // "/Files/a/b.padfx", and with IsProject true it becomes "/Projects/a/b.padfx".
                ReportEditorData edData = new ReportEditorData() {
                    PadFXPath = padfx.IsProject ? $"/Projects/{padfx.Path}" : $"/Files/{padfx.Path}",
                    TemplatePath = reportTemplate.IsProject ? $"/Projects/{reportTemplate.Path}" : $"/Files/{reportTemplate.Path}"
                };

                // FilterPath stays unset when no filter is passed.
                if (filter is not null) {
                    edData.FilterPath = filter.IsProject ? $"/Projects/{filter.Path}" : $"/Files/{filter.Path}";
                }

                // A blank or whitespace-only root structure object is treated as absent and left
                // unset.
                if (!string.IsNullOrEmpty(rootStructureObject) && !string.IsNullOrWhiteSpace(rootStructureObject)) {
                    edData.RootStructureObjectGuid = rootStructureObject;
                }
                
                // The client is set to string responses before the editor call, because the
                // returned text is parsed directly into a Uri.
                _iClient.SetResponseAsString(true);

                // new Uri throws UriFormatException when the returned text is not an absolute URI,
                // which ends in the generic handler as "Unknown error!".
                return Result.Ok(
                    new Uri(await _iClient.EditorUrlAsync(edData, cancellationToken))
                );
            }catch (WrApiException wrEx) {
                // The API's response text becomes the failure message, so callers see what the
                // server returned.
                _logger.Error(wrEx, "{method} ==> WrApiException:: {excTxt}", nameof(GetReportUri), wrEx.Response);
                return Result.Fail(wrEx.Response, -1);
            }
            catch(Exception ex) {
                _logger.Error(ex, "{method} ==> Unknown Exception", nameof(GetReportUri));
                return Result.Fail("Unknown error!", -1);
            }
        }

        /// <summary>
        /// Only the draft's Path and IsProject are used. They follow the same prefix rule as
        /// GetReportUri to build the file name sent for PDF generation.
        /// </summary>
        public async Task<Result<WrDownloadedFile>> CreatePdf(IonFile rdft, CancellationToken cancellationToken=default) {
            try {
                if (!await AssignBearerToken())
                    return (Result<WrDownloadedFile>)ReturnErrorGettingAccessToken();

                // Check if parameters are valid
                if (rdft is null)
                    return (Result<WrDownloadedFile>)CreateCustomError("Padfx is null!", -1);

                if (string.IsNullOrEmpty(rdft.Path) || string.IsNullOrWhiteSpace(rdft.Path))
                    return (Result<WrDownloadedFile>)CreateCustomError("Padfx Path is null or empty!", -1);

                var reportFileName = rdft.IsProject ? $"/Projects/{rdft.Path}" : $"/Files/{rdft.Path}";

                // The downloaded file returned by the client is wrapped as it is in a successful
                // Result.
                var result = await _iClient.GeneratePdfAsync(reportFileName, cancellationToken);
                return Result.Ok(result);
            }
            catch (WrApiException wrEx) {
                _logger.Error(wrEx, "{method} ==> WrApiException:: {excTxt}", nameof(GetReportUri), wrEx.Response);
                return Result.Fail(wrEx.Response, -1);
            }
            catch (Exception ex) {
                // Any other exception is logged and returned with the generic text and code -1.
                _logger.Error(ex, "{method} ==> Unknown Exception", nameof(GetReportUri));
                return Result.Fail("Unknown error!", -1);
            }
        }
    }
}
