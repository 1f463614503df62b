/*
 * A camera preset as returned: its id, the id of its camera, a name and optional PtzCoordinates.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class PresetResponse
{
    [JsonPropertyName("id")]
    public System.Guid Id { get; set; }

    [JsonPropertyName("cameraId")]
    public System.Guid CameraId { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("ptzCoordinates")]
    public PtzCoordinates? PtzCoordinates { get; set; }
}
