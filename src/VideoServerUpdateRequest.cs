using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
public partial class VideoServerUpdateRequest
{
    [JsonPropertyName("name")]
    public string? Name { get; set; }

    [JsonPropertyName("urlAddress")]
    public string? UrlAddress { get; set; }

    [JsonPropertyName("hlsHost")]
    public string? HlsHost { get; set; }

    [JsonPropertyName("hlsPort")]
    public int? HlsPort { get; set; }

    [JsonPropertyName("rtspHost")]
    public string? RtspHost { get; set; }

    [JsonPropertyName("rtspPort")]
    public int? RtspPort { get; set; }

    [JsonPropertyName("isDisabledForBalancing")]
    public bool IsDisabledForBalancing { get; set; }

    [JsonPropertyName("isArchiveEnabled")]
    public bool IsArchiveEnabled { get; set; }

    [JsonPropertyName("bandwidthLimit")]
    public long? BandwidthLimit { get; set; }

    [JsonPropertyName("secretKey")]
    public string? SecretKey { get; set; }

    [JsonPropertyName("forBlockedArchive")]
    public bool ForBlockedArchive { get; set; }
}
