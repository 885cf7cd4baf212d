/*
 * Hands out an HttpClient chosen by a name.
 */
using System.Net.Http;

namespace Ion.Cloud.Service.Models.HttpResolver;

public interface IHttpResolver
{
    HttpClient CreateClient(string name);
}
