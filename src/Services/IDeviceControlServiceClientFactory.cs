/*
 * Abstraction for building a device control API client for a given address.
 */
namespace Mitevex.ApiClient.DeviceControlService.Services;

public interface IDeviceControlServiceClientFactory
{
    IDeviceControlServiceApiClient CreateClient(string address);
}
