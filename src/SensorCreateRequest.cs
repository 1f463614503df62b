/*
 * Body that creates a sensor tied to a camera by id, with a name, an optional SensorConfiguration
 * and a SensorType sent as the member's name.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class SensorCreateRequest
{
    [JsonPropertyName("cameraId")]
    public System.Guid CameraId { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("sensorType")]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public SensorType SensorType { get; set; }

    [JsonPropertyName("configuration")]
    public SensorConfiguration? Configuration { get; set; }
}
