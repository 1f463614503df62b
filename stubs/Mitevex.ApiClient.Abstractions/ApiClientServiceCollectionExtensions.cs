// Replacement for the shared Mitevex.ApiClient.Abstractions package: only what the client library uses.
using System;
using Mitevex.ApiClient.Abstractions.Models;

namespace Microsoft.Extensions.DependencyInjection;

public static class ApiClientServiceCollectionExtensions
{
    /// <summary>
    /// Registers TClient as a typed HttpClient named <see cref="ApiClientOptions.ClientName"/> whose base
    /// address is <see cref="ApiClientOptions.Url"/>. The credentials are not used: sign-in is not rebuilt.
    /// </summary>
    public static IServiceCollection AddApiClient<TClient, TImplementation>(
        this IServiceCollection services,
        ApiClientOptions? clientOptions,
        ClientCredentials? clientCredentials = default)
        where TClient : class
        where TImplementation : class, TClient
    {
        services.AddHttpClient<TClient, TImplementation>(
            clientOptions?.ClientName ?? typeof(TClient).Name,
            httpClient =>
            {
                if (clientOptions?.Url is not null)
                    httpClient.BaseAddress = new Uri(clientOptions.Url);
            });

        return services;
    }
}
