/*
 * One share of a camera layout with a user: share id, user id, granted permission and active flag.
 * Permissions carries no string-enum converter attribute, unlike the StreamType and SensorType
 * fields.
 */
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class CameraLayoutShareResponse
{
    [JsonPropertyName("id")]
    public System.Guid Id { get; set; }

    [JsonPropertyName("sharedWithUserId")]
    public System.Guid SharedWithUserId { get; set; }

    [JsonPropertyName("permissions")]
    public CameraLayoutSharePermission Permissions { get; set; }

    [JsonPropertyName("isActive")]
    public bool IsActive { get; set; }
}
