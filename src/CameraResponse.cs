/*
 * A camera as the service returns it: the fields of CameraCreateRequest plus an id and timestamps.
 * CreatedAt is not nullable, so an answer without it reads as the default DateTimeOffset, while
 * BlockedUntil and UpdatedAt read as null when absent or null.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class CameraResponse
{
    [JsonPropertyName("id")]
    public System.Guid Id { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("icon")]
    public Icon? Icon { get; set; }

    [JsonPropertyName("onvifSettings")]
    public OnvifSettings? OnvifSettings { get; set; }

    [JsonPropertyName("ptzSettings")]
    public PtzSettings? PtzSettings { get; set; }

    [JsonPropertyName("blockedUntil")]
    public System.DateTimeOffset? BlockedUntil { get; set; }

    [JsonPropertyName("createdAt")]
    public System.DateTimeOffset CreatedAt { get; set; }

    [JsonPropertyName("updatedAt")]
    public System.DateTimeOffset? UpdatedAt { get; set; }
}
