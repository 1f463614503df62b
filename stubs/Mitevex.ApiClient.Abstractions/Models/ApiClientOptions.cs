// Replacement for the shared Mitevex.ApiClient.Abstractions package: only what the client library uses.
namespace Mitevex.ApiClient.Abstractions.Models;

public class ApiClientOptions
{
    /// <summary>
    /// Name of the HttpClient registration; lookups through IHttpClientFactory use the same name.
    /// </summary>
    public string? ClientName { get; set; }

    /// <summary>
    /// Base address of the service.
    /// </summary>
    public string? Url { get; set; }
}
