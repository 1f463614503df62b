/*
 * Body that changes a stream: video server, name, type, URL and retention in seconds, with no
 * camera id. VideoServerId and StreamType are not nullable and always hold a value; the other
 * three may be null.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class StreamUpdateRequest
{
    [JsonPropertyName("videoServerId")]
    public System.Guid VideoServerId { get; set; }

    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("streamType")]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public StreamType StreamType { get; set; }

    [JsonPropertyName("streamUrl")]
    public string? StreamUrl { get; set; }

    [JsonPropertyName("retentionSeconds")]
    public int? RetentionSeconds { get; set; }
}
