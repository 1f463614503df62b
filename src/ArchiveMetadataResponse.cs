/*
 * Reads one archived recording segment of a stream: its id, the stream's id, the Start to End span
 * with offsets, a url and a status. Status travels as the enum member's name, not its number,
 * through JsonStringEnumConverter.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class ArchiveMetadataResponse
{
    [JsonPropertyName("archiveId")]
    public System.Guid ArchiveId { get; set; }

    [JsonPropertyName("streamId")]
    public System.Guid StreamId { get; set; }

    [JsonPropertyName("start")]
    public System.DateTimeOffset Start { get; set; }

    [JsonPropertyName("end")]
    public System.DateTimeOffset End { get; set; }

    [JsonPropertyName("url")]
    public string? Url { get; set; }

    [JsonPropertyName("status")]
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public VideoArchiveStatus Status { get; set; }
}
