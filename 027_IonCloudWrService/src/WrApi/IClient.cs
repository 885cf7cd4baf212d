using Ion.Cloud.Wr.Service.Models;
using Newtonsoft.Json;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Ion.Cloud.Wr.Service.WrApi
{
    [System.CodeDom.Compiler.GeneratedCode("NSwag", "13.16.1.0 (NJsonSchema v10.7.2.0 (Newtonsoft.Json v12.0.0.0))")]
    public interface IClient
    {
        System.Net.Http.HttpClient HttpClient { get; }

        void SetResponseAsString(bool val);

        /// <returns>An inline document from RDFT with passed path</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WrDownloadedFile> GeneratePdfAsync(string path);

        /// <returns>An inline document from RDFT with passed path</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<WrDownloadedFile> GeneratePdfAsync(string path, System.Threading.CancellationToken cancellationToken);

        /// <returns>An inline document from RDFT with passed path</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<byte[]> GenerateDocxAsync(string path);

        /// <returns>An inline document from RDFT with passed path</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<byte[]> GenerateDocxAsync(string path, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns list of reports</summary>
        /// <returns>Returns list of reports</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListReportsAsync(int? currentPage, string sortingProperty, string sortingDirection);

        /// <summary>Returns list of reports</summary>
        /// <returns>Returns list of reports</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListReportsAsync(int? currentPage, string sortingProperty, string sortingDirection, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns list of report drafts</summary>
        /// <returns>Returns list of report drafts</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListReportDraftsAsync(int? currentPage, string sortingProperty, string sortingDirection);

        /// <summary>Returns list of report drafts</summary>
        /// <returns>Returns list of report drafts</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListReportDraftsAsync(int? currentPage, string sortingProperty, string sortingDirection, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns WorkReport editor URL</summary>
        /// <returns>Returns URL of the editor</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> EditorUrlAsync(ReportEditorData body);

        /// <summary>Returns WorkReport editor URL</summary>
        /// <returns>Returns URL of the editor</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<string> EditorUrlAsync(ReportEditorData body, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns list of report templates</summary>
        /// <returns>Returns list of reports templates</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListUserTemplatesAsync(int? currentPage, string sortingProperty, string sortingDirection);

        /// <summary>Returns list of report templates</summary>
        /// <returns>Returns list of reports templates</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListUserTemplatesAsync(int? currentPage, string sortingProperty, string sortingDirection, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns list of user filters or null in case of empty result</summary>
        /// <returns>Returns list of user filters or null in case of empty result</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListUserFiltersAsync(int? currentPage, string sortingProperty, string sortingDirection);

        /// <summary>Returns list of user filters or null in case of empty result</summary>
        /// <returns>Returns list of user filters or null in case of empty result</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListUserFiltersAsync(int? currentPage, string sortingProperty, string sortingDirection, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns list of system report templates ( precisions )</summary>
        /// <returns>Returns list of system report templates ( precisions )</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListSystemTemplatesAsync(int? currentPage, string sortingProperty, string sortingDirection);

        /// <summary>Returns list of system report templates ( precisions )</summary>
        /// <returns>Returns list of system report templates ( precisions )</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<Content> ListSystemTemplatesAsync(int? currentPage, string sortingProperty, string sortingDirection, System.Threading.CancellationToken cancellationToken);

        /// <summary>Returns list of precision ( templates ) of items ( sections/documents )</summary>
        /// <returns>Returns list of precision ( templates ) of items ( sections/documents )</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.IDictionary<string, System.Collections.Generic.ICollection<Content>>> ListItemTemplatesAsync(int? currentPage, string sortingProperty, string sortingDirection);

        /// <summary>Returns list of precision ( templates ) of items ( sections/documents )</summary>
        /// <returns>Returns list of precision ( templates ) of items ( sections/documents )</returns>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        System.Threading.Tasks.Task<System.Collections.Generic.IDictionary<string, System.Collections.Generic.ICollection<Content>>> ListItemTemplatesAsync(int? currentPage, string sortingProperty, string sortingDirection, System.Threading.CancellationToken cancellationToken);
    }
}
