/*
 * Holds one shared read-only string whose value repeats its own field name.
 */
namespace Mitevex.ApiClient.DeviceControlService
{
    public static class Constants
    {
        public static readonly string DefaultDeviceControlServiceApiHttpClientName = "DefaultDeviceControlServiceApiHttpClientName";
    }
}
