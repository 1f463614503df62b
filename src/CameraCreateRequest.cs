/*
 * JSON body that creates a camera: a name, an Icon and optional OnvifSettings and PtzSettings,
 * each under the camelCase key in its attribute.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class CameraCreateRequest
{
    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("icon")]
    public Icon? Icon { get; set; }

    [JsonPropertyName("onvifSettings")]
    public OnvifSettings? OnvifSettings { get; set; }

    [JsonPropertyName("ptzSettings")]
    public PtzSettings? PtzSettings { get; set; }
}
