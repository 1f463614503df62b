#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 1573 // Disable "CS1573 Parameter '...' has no matching param tag in the XML comment for ... (but other parameters do)"
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member ..."
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"
#pragma warning disable 8603 // Disable "CS8603 Possible null reference return"
#pragma warning disable 8604 // Disable "CS8604 Possible null reference argument for parameter"
#pragma warning disable 8625 // Disable "CS8625 Cannot convert null literal to non-nullable reference type"
#pragma warning disable 8765 // Disable "CS8765 Nullability of type of parameter doesn't match overridden member (possibly because of nullability attributes)."

namespace Mitevex.ApiClient.DeviceControlService
{
    using Mitevex.ApiClient.Abstractions;

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class StreamCreateRequest
    {
        [System.Text.Json.Serialization.JsonPropertyName("cameraId")]
        public System.Guid CameraId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("videoServerId")]
        public System.Guid VideoServerId { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string? Name { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("streamType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public StreamType StreamType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("streamUrl")]
        public string? StreamUrl { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("retentionSeconds")]
        public int? RetentionSeconds { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class VideoServerCreateRequest
    {
        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("urlAddress")]
        public string UrlAddress { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("hlsHost")]
        public string? HlsHost { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("hlsPort")]
        public int? HlsPort { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("rtspHost")]
        public string? RtspHost { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("rtspPort")]
        public int? RtspPort { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("isDisabledForBalancing")]
        public bool IsDisabledForBalancing { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("isArchiveEnabled")]
        public bool IsArchiveEnabled { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("bandwidthLimit")]
        public long? BandwidthLimit { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("forBlockedArchive")]
        public bool ForBlockedArchive { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("secretKey")]
        public string? SecretKey { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class SensorConfiguration
    {
        [System.Text.Json.Serialization.JsonPropertyName("param1")]
        public string? Param1 { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("param2")]
        public string? Param2 { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Speed
    {
        [System.Text.Json.Serialization.JsonPropertyName("pan")]
        public float Pan { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("tilt")]
        public float Tilt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("zoom")]
        public float Zoom { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class PtzCoordinates
    {
        [System.Text.Json.Serialization.JsonPropertyName("pan")]
        public float Pan { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("tilt")]
        public float Tilt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("zoom")]
        public float Zoom { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Range
    {
        [System.Text.Json.Serialization.JsonPropertyName("min")]
        public float Min { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("max")]
        public float Max { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class PtzSettings
    {
        [System.Text.Json.Serialization.JsonPropertyName("panRange")]
        public Range? PanRange { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("tiltRange")]
        public Range? TiltRange { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("zoomRange")]
        public Range? ZoomRange { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("supportedActions")]
        public System.Collections.Generic.ICollection<SupportedActions> SupportedActions { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("defaultSpeed")]
        public Speed? DefaultSpeed { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class StreamResponse
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("cameraId")]
        public System.Guid CameraId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("cameraName")]
        public string? CameraName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("streamUrl")]
        public string StreamUrl { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("streamType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public StreamType StreamType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("videoServerId")]
        public System.Guid VideoServerId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("videoServerName")]
        public string? VideoServerName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("retentionSeconds")]
        public int RetentionSeconds { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("createdAt")]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("updatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    }


    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class VideoServer
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("createdAt")]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("updatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("forBlockedArchive")]
        public bool ForBlockedArchive { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("urlAddress")]
        public string UrlAddress { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("hlsHost")]
        public string HlsHost { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("rtspHost")]
        public string RtspHost { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("hlsPort")]
        public int HlsPort { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("rtspPort")]
        public int RtspPort { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("bandwidthLimit")]
        public long BandwidthLimit { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("isArchiveEnabled")]
        public bool IsArchiveEnabled { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("isDisabledForBalancing")]
        public bool IsDisabledForBalancing { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("secretKey")]
        public string? SecretKey { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class StreamResponseExtended
    {
        [System.Text.Json.Serialization.JsonPropertyName("id")]
        public System.Guid Id { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("cameraId")]
        public System.Guid CameraId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("cameraName")]
        public string CameraName { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("streamUrl")]
        public string? StreamUrl { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("streamType")]
        [System.Text.Json.Serialization.JsonConverter(typeof(System.Text.Json.Serialization.JsonStringEnumConverter))]
        public StreamType StreamType { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("videoServerId")]
        public System.Guid VideoServerId { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("videoServerName")]
        public string? VideoServerName { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("videoServer")]
        public VideoServer? VideoServer { get; set; }

        [System.Text.Json.Serialization.JsonPropertyName("retentionSeconds")]
        public int RetentionSeconds { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("createdAt")]
        public System.DateTimeOffset CreatedAt { get; set; } = default!;

        [System.Text.Json.Serialization.JsonPropertyName("updatedAt")]
        public System.DateTimeOffset? UpdatedAt { get; set; }
    }
}

#pragma warning restore 1591
