/*
 * One stream offered for a camera layout cell: its id, name and StreamType, the type read from the
 * enum member's name.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class CameraLayoutStreamResponse
{
    [JsonPropertyName("id")]
    public System.Guid Id { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("streamType")]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public StreamType StreamType { get; set; }
}
