/*
 * Exposes three listings of the current user's cloud files (templates, report drafts and filters)
 * as flat lists of IonFile. Each public method first assigns a bearer token through the base
 * service. It then hands a one-page fetcher to a shared pager, which requests pages from the
 * client until the reported page count is reached and converts each page's children into IonFile
 * objects. Client exceptions raised while paging are logged and returned as a failed Result with
 * code -1.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

using Newtonsoft.Json;
using Microsoft.Extensions.Http;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

using Ion.Tools.IonLogger;
using Ion.Tools.Results;

using Ion.Cloud.Wr.Service.WrApi;

using Ion.Cloud.Service.Models;
using Ion.Cloud.Service.Models.BaseModels;

using Ion.Cloud.Auth.Models.Contracts;

using Serilog;

namespace Ion.Cloud.Wr.Service.Services
{
    public class UserResourceService : BaseService, Ion.Cloud.Wr.Service.Services.Contracts.IUserResourceService
    {
        /// <summary>
        /// The client, auth service and logger go to BaseService, which supplies the `_iClient` and
        /// `_logger` used below.
        /// </summary>
        public UserResourceService(IClient iClient, 
                                   IAuthService authService,
                                   IIonLogger logger) : base(iClient, authService, logger) {}

        #region Get Files and Directories
        public async Task<Result<List<IonFile>>> GetUserTemplates(CancellationToken cancellationToken = default) {
            // The token must be assigned before any client call. If it cannot be, the base
            // service's access-token error is cast to this result type and no page is requested.
            if (!await AssignBearerToken())
                return (Result<List<IonFile>>) ReturnErrorGettingAccessToken();

            // The method group GetUserTemplates binds here to the private (int, CancellationToken)
            // overload, because only that one matches the Func signature GetFiles expects.
            return await GetFiles(GetUserTemplates, cancellationToken);
        }

        public async Task<Result<List<IonFile>>> GetUserReportDrafts(CancellationToken cancellationToken = default) {
            if (!await AssignBearerToken())
                return (Result<List<IonFile>>) ReturnErrorGettingAccessToken();

            // Same token check and paging as GetUserTemplates, with pages taken from the
            // report-draft listing.
            return await GetFiles(GetUserReportDrafts, cancellationToken);
        }

        public async Task<Result<List<IonFile>>> GetUserFilters(CancellationToken cancellationToken = default) {
            if (!await AssignBearerToken())
                return (Result<List<IonFile>>) ReturnErrorGettingAccessToken();

            // Same token check and paging as GetUserTemplates, with pages taken from the filter
            // listing.
            return await GetFiles(GetUserFilters, cancellationToken);
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Page fetcher for GetFiles that asks the client for one page of templates, passing null
        /// for the two remaining arguments.
        /// </summary>
        private async Task<Content> GetUserTemplates(int page, CancellationToken cancellationToken=default) {
          return await _iClient.ListUserTemplatesAsync(page, null, null, cancellationToken);
        }

        private async Task<Content> GetUserReportDrafts(int page, CancellationToken cancellationToken=default) {
          return await _iClient.ListReportDraftsAsync(page, null, null, cancellationToken);
        }

        private async Task<Content> GetUserFilters(int page, CancellationToken cancellationToken=default) {
          return await _iClient.ListUserFiltersAsync(page, null, null, cancellationToken);
        }

        /// <summary>
        /// Pages through a listing by calling `action` with 1-based page numbers and collects the
        /// converted children of every page into one list.
        /// </summary>
        private async Task<Result<List<IonFile>>> GetFiles(Func<int, CancellationToken, Task<Content>> action,
                                                           CancellationToken cancellationToken = default) {
            List<IonFile> lst = new List<IonFile>();

            int currPage = 1;
            // This starts at 0 and is overwritten from each response, so the loop bound follows
            // the page count reported by the latest page read.
            int numberOfPages = 0;

            // Any exception ends the loop and discards pages already collected, so the caller gets
            // either all pages or a failure.
            try {
                // A do-while loop always requests page 1. For example, NumberOfPages 3 fetches
                // pages 1, 2 and 3, while NumberOfPages 0 or 1 fetches only page 1.
                do {
                    var response = await action.Invoke(currPage, cancellationToken);

                    lst.AddRange( CreateFromContent(response.Children) );
                    numberOfPages = response.NumberOfPages;

                    currPage++;
                }
                while (currPage <= numberOfPages);
            }
            catch (WrApiException wrEx) {
                _logger.Error(wrEx, "{method} ==> WrApiException:: {excTxt}", nameof(action), wrEx.Response);
                // The API's response text becomes the failure message.
                return Result.Fail(wrEx.Response, -1);
            }
            catch (Exception ex) {
                // Any other exception type, including an OperationCanceledException raised through
                // the token, is reported with the generic text.
                _logger.Error(ex, "{method} ==> Unknown Exception", nameof(action));
                return Result.Fail("Unknown error!", -1);
            }

            return Result.Ok(lst);
        }

        /// <summary>
        /// Builds one IonFile per content entry, keeping input order.
        /// </summary>
        private List<IonFile> CreateFromContent(IEnumerable<Content> contentLst) {
            List<IonFile> lstToRet = new List<IonFile>();

            foreach (var children in contentLst) {

                IonFile toAdd;

                // Entries whose root content is a project use the constructor that also takes
                // RootContentUrlKey, and all others use the one without it. Id is turned into a
                // string in both cases.
                if (children.RootContentIsProject) {
                    var ionFldr = new IonFile(
                        children.RootContentUrlKey,
                        children.Id.ToString(),
                        children.Path,
                        children.Name,
                        children.FileSha256,
                        children.DateCreated,
                        children.DateModified,
                        children.FileSize.Value,
                        children.Version
                    );

                    lstToRet.Add(ionFldr);
                } else {
                    toAdd = new IonFile(
                        children.Id.ToString(),
                        children.Path,
                        children.Name,
                        children.FileSha256,
                        children.DateCreated,
                        children.DateModified,
                        children.FileSize.Value,
                        children.Version
                    );

                    lstToRet.Add(toAdd);
                }
            }

            return lstToRet;
        }
        #endregion
    }
}
