/*
 * Models the JSON envelope the service wraps its answers in: a success flag, an optional message
 * and, in ApiResponse<T>, the payload under "data". Each closed subclass fixes T to one payload
 * type, so a call reads straight into it: one model, an ICollection of models, or a PagedResponse
 * subclass. For example, a camera page arrives as
 * {"success":true,"data":{"items":[...],"pageNumber":1,"pageSize":20,"totalCount":2}} and reads
 * into CameraResponsePagedResponseApiResponse.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class ApiResponse
{
    [JsonPropertyName("success")]
    public bool Success { get; set; }

    [JsonPropertyName("message")]
    public string? Message { get; set; }
}

public partial class ApiResponse<T> : ApiResponse
{
    /// <summary>
    /// Data is nullable: an envelope whose "data" key is missing or null reads as null, which is
    /// why callers such as the example program add ! before using it.
    /// </summary>
    [JsonPropertyName("data")]
    public T? Data { get; set; }
}

public partial class CameraResponsePagedResponseApiResponse : ApiResponse<CameraResponsePagedResponse> { }
public partial class CameraResponseApiResponse : ApiResponse<CameraResponse> { }
public partial class CameraLayoutResponseApiResponse : ApiResponse<CameraLayoutResponse> { }
public partial class CameraLayoutResponseIEnumerableApiResponse : ApiResponse<ICollection<CameraLayoutResponse>> { }
public partial class CameraLayoutShareResponseApiResponse : ApiResponse<CameraLayoutShareResponse> { }
public partial class CameraLayoutShareResponseIEnumerableApiResponse : ApiResponse<ICollection<CameraLayoutShareResponse>> { }
public partial class PresetResponseApiResponse : ApiResponse<PresetResponse> { }
public partial class PresetResponseIEnumerableApiResponse : ApiResponse<ICollection<PresetResponse>> { }
public partial class SensorResponsePagedResponseApiResponse : ApiResponse<SensorResponsePagedResponse> { }
public partial class SensorResponseApiResponse : ApiResponse<SensorResponse> { }
public partial class StreamResponsePagedResponseApiResponse : ApiResponse<StreamResponsePagedResponse> { }
public partial class StreamResponseApiResponse : ApiResponse<StreamResponse> { }
public partial class StreamResponseExtendedApiResponse : ApiResponse<StreamResponseExtended> { }
public partial class StreamResponseExtendedIEnumerableApiResponse : ApiResponse<ICollection<StreamResponseExtended>> { }
public partial class ArchiveSummaryResponseApiResponse : ApiResponse<ArchiveSummaryResponse> { }
public partial class ArchiveMetadataResponsePagedResponseApiResponse : ApiResponse<ArchiveMetadataResponsePagedResponse> { }
public partial class ArchiveMetadataResponseApiResponse : ApiResponse<ArchiveMetadataResponse> { }
public partial class VideoServerResponsePagedResponseApiResponse : ApiResponse<VideoServerResponsePagedResponse> { }
public partial class VideoServerResponseApiResponse : ApiResponse<VideoServerResponse> { }
