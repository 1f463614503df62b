/*
 * Registers the device control API client in dependency injection, either alone or together with a
 * scoped factory that builds clients for arbitrary addresses.
 */
using Mitevex.ApiClient.Abstractions.Models;
using Mitevex.ApiClient.DeviceControlService.Services;
using Microsoft.Extensions.DependencyInjection;

namespace Mitevex.ApiClient.DeviceControlService.Extensions;

public static class DeviceControlServiceServiceCollectionExtensions
{
    public static IServiceCollection AddDeviceControlServiceClientFactory(
        this IServiceCollection services,
        ApiClientOptions? clientOptions,
        ClientCredentials? clientCredentials = default)
    {
        // Fresh options fix the HTTP client name to the constant the factory later requests, with
        // a local default URL.
        var newOptions = new ApiClientOptions()
        {
            ClientName = Constants.DefaultDeviceControlServiceApiHttpClientName,
            Url = "http://localhost:5000"
        };

        AddDeviceControlServiceClient(services, newOptions, clientCredentials);

        // Scoped lifetime gives each scope its own factory instance.
        services.AddScoped<IDeviceControlServiceClientFactory, DeviceControlServiceClientFactory>();

        return services;

    }

    public static IServiceCollection AddDeviceControlServiceClient(
        this IServiceCollection services,
        ApiClientOptions? clientOptions,
        ClientCredentials? clientCredentials = default)
    {
        // Both registration paths end in this call.
        services.AddApiClient<IDeviceControlServiceApiClient,DeviceControlServiceApiClient>(clientOptions, clientCredentials);

        return services;
    }
}
