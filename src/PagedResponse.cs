/*
 * One page of a list: the items on it plus pageNumber, pageSize and totalCount. TotalCount is not
 * the size of Items: in the tests, page 2 of size 1 over two cameras holds one item with
 * totalCount 2. Each closed subclass fixes the item type for a paged envelope.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

public partial class PagedResponse<T>
{
    [JsonPropertyName("items")]
    public ICollection<T>? Items { get; set; }

    [JsonPropertyName("pageNumber")]
    public int PageNumber { get; set; }

    [JsonPropertyName("pageSize")]
    public int PageSize { get; set; }

    [JsonPropertyName("totalCount")]
    public int TotalCount { get; set; }
}

public partial class CameraResponsePagedResponse : PagedResponse<CameraResponse> { }
public partial class SensorResponsePagedResponse : PagedResponse<SensorResponse> { }
public partial class StreamResponsePagedResponse : PagedResponse<StreamResponse> { }
public partial class ArchiveMetadataResponsePagedResponse : PagedResponse<ArchiveMetadataResponse> { }
public partial class VideoServerResponsePagedResponse : PagedResponse<VideoServerResponse> { }
