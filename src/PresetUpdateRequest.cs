/*
 * Body that renames a preset or changes its PtzCoordinates; it carries no camera id.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class PresetUpdateRequest
{
    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("ptzCoordinates")]
    public PtzCoordinates? PtzCoordinates { get; set; }
}
