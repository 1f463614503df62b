/*
 * Creates device control API clients bound to a caller-supplied base address, using named HTTP
 * clients from the framework factory.
 */
using System;
using System.Net.Http;

namespace Mitevex.ApiClient.DeviceControlService.Services;

public sealed class DeviceControlServiceClientFactory : IDeviceControlServiceClientFactory
{
    private readonly IHttpClientFactory _httpClientFactory;

    public DeviceControlServiceClientFactory(IHttpClientFactory httpClientFactory)
    {
        _httpClientFactory = httpClientFactory;
    }

    public IDeviceControlServiceApiClient CreateClient(string address)
    {
        // Empty or whitespace addresses throw ArgumentNullException too, not only null.
        if (string.IsNullOrWhiteSpace(address))
            throw new ArgumentNullException(nameof(address));

        var httpClient = _httpClientFactory.CreateClient(Constants.DefaultDeviceControlServiceApiHttpClientName);

        // Each call gets a new HttpClient, so this address affects only this client.
        httpClient.BaseAddress = new Uri(address);

        return new DeviceControlServiceApiClient(httpClient);
    }
}
