using System.Net.Http;
using Ion.Cloud.Service.Models.HttpResolver;

namespace Ion.Cloud.Service.HttpResolver;

/// <summary>
/// Implementation of <see cref="IHttpResolver"/>.
/// </summary>
public class HttpResolver : IHttpResolver
{
    /// <summary>
    /// The factory owns handler pooling and lifetime, so clients it returns are neither cached nor
    /// disposed here.
    /// </summary>
    private readonly IHttpClientFactory _httpClientFactory;

    /// <summary>
    /// Initializes a new instance of the <see cref="HttpResolver"/> class.
    /// </summary>
    /// <param name="httpClientFactory">The <see cref="IHttpClientFactory"/> instance.</param>
    public HttpResolver(IHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory;
    }

    /// <summary>
    /// Creates and configures an <see cref="HttpClient"/> instance using the configuration that corresponds to the logical name specified by
    /// name.
    /// </summary>
    /// <param name="name">The logical name of the client to create.</param>
    /// <returns>
    /// A new System.Net.Http.HttpClient instance. Each call to System.Net.Http.IHttpClientFactory.CreateClient(System.String) is guaranteed to
    /// return a new System.Net.Http.HttpClient instance. Callers should not cache or dispose System.Net.Http.HttpClient instances.
    /// </returns>
    public HttpClient CreateClient(string name)
    {
        // Each call yields a new client configured for the given name; a name with no registration
        // gets the factory's default configuration.
        return _httpClientFactory.CreateClient(name);
    }
}
