/*
 * Wraps the device-control service's HTTP endpoints for cameras, layouts, presets, sensors,
 * streams, video archives and video servers as typed async methods. Each operation comes as a
 * pair: the overload without a token forwards with CancellationToken.None, and the other builds a
 * route and calls SendAsync. List endpoints share PagedRoute, which feeds WithQuery, so the same
 * eight paging keys are written the same way for every resource. SendAsync is the single exit to
 * the network: it serializes any body as JSON, turns a non-success status into an ApiException
 * carrying the raw answer, and deserializes the rest into the requested type. The only state is
 * the injected HttpClient, which every call uses in turn.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Mitevex.ApiClient.DeviceControlService;

/// <summary>
/// Typed client of the device-control service; routes are relative to the HttpClient's base address.
/// </summary>
public partial class DeviceControlServiceApiClient : IDeviceControlServiceApiClient
{
    /// <summary>
    /// Every request goes through this one instance, so default headers, timeout and message
    /// handlers configured on it apply to every method alike.
    /// </summary>
    private readonly HttpClient _httpClient;

    /// <summary>
    /// The client is stored as given with no check; a null client goes unnoticed here and fails
    /// only when the first request is sent.
    /// </summary>
    public DeviceControlServiceApiClient(HttpClient httpClient)
    {
        _httpClient = httpClient;
    }

    /// <summary>
    /// Forwarding with CancellationToken.None means a call made through this overload can end early
    /// only through the HttpClient's own timeout.
    /// </summary>
    public Task<CameraResponsePagedResponseApiResponse> GetWithOrderFilterPaginationAsync(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey) => GetWithOrderFilterPaginationAsync(pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey, CancellationToken.None);
    /// <summary>
    /// Example: pageNumber 2, pageSize 50 and everything else null gives
    /// "api/Camera?pageNumber=2&amp;pageSize=50"; caseInsensitive true adds "caseInsensitive=True",
    /// because the invariant conversion of a bool is capitalised.
    /// </summary>
    public Task<CameraResponsePagedResponseApiResponse> GetWithOrderFilterPaginationAsync(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey, CancellationToken cancellationToken) => SendAsync<CameraResponsePagedResponseApiResponse>(HttpMethod.Get, PagedRoute("api/Camera", pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey), null, cancellationToken);

    public Task<CameraResponseApiResponse> CreateCameraAsync(CameraCreateRequest body) => CreateCameraAsync(body, CancellationToken.None);
    /// <summary>
    /// The request object is serialized by its runtime type, so properties of a derived type passed
    /// here are sent too.
    /// </summary>
    public Task<CameraResponseApiResponse> CreateCameraAsync(CameraCreateRequest body, CancellationToken cancellationToken) => SendAsync<CameraResponseApiResponse>(HttpMethod.Post, "api/Camera", body, cancellationToken);

    public Task<ApiResponse> BlockCameraAsync(Guid cameraId, CameraBlockRequest body) => BlockCameraAsync(cameraId, body, CancellationToken.None);
    /// <summary>
    /// The Guid is interpolated in its default hyphenated 36-character form, which is the segment
    /// the route carries.
    /// </summary>
    public Task<ApiResponse> BlockCameraAsync(Guid cameraId, CameraBlockRequest body, CancellationToken cancellationToken) => SendAsync<ApiResponse>(HttpMethod.Post, $"api/Camera/{cameraId}/block", body, cancellationToken);

    public Task<ApiResponse> UnBlockCameraAsync(Guid cameraId) => UnBlockCameraAsync(cameraId, CancellationToken.None);
    /// <summary>
    /// Unlike blocking, unblocking sends no body, so the POST goes out with no content and no
    /// Content-Type header.
    /// </summary>
    public Task<ApiResponse> UnBlockCameraAsync(Guid cameraId, CancellationToken cancellationToken) => SendAsync<ApiResponse>(HttpMethod.Post, $"api/Camera/{cameraId}/unblock", null, cancellationToken);

    public Task<CameraResponseApiResponse> GetCameraByIdAsync(Guid cameraId) => GetCameraByIdAsync(cameraId, CancellationToken.None);
    public Task<CameraResponseApiResponse> GetCameraByIdAsync(Guid cameraId, CancellationToken cancellationToken) => SendAsync<CameraResponseApiResponse>(HttpMethod.Get, $"api/Camera/{cameraId}", null, cancellationToken);

    public Task<CameraResponseApiResponse> UpdateCameraAsync(Guid cameraId, CameraUpdateRequest body) => UpdateCameraAsync(cameraId, body, CancellationToken.None);
    public Task<CameraResponseApiResponse> UpdateCameraAsync(Guid cameraId, CameraUpdateRequest body, CancellationToken cancellationToken) => SendAsync<CameraResponseApiResponse>(HttpMethod.Put, $"api/Camera/{cameraId}", body, cancellationToken);

    public Task DeleteCameraAsync(Guid cameraId) => DeleteCameraAsync(cameraId, CancellationToken.None);
    /// <summary>
    /// The answer is read into object and thrown away: an empty answer gives null and a JSON answer
    /// is parsed only to be discarded, while an error status still throws ApiException.
    /// </summary>
    public Task DeleteCameraAsync(Guid cameraId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/Camera/{cameraId}", null, cancellationToken);

    public Task<CameraLayoutResponseApiResponse> CreateCameraLayoutAsync(CameraLayoutCreateRequest body) => CreateCameraLayoutAsync(body, CancellationToken.None);
    public Task<CameraLayoutResponseApiResponse> CreateCameraLayoutAsync(CameraLayoutCreateRequest body, CancellationToken cancellationToken) => SendAsync<CameraLayoutResponseApiResponse>(HttpMethod.Post, "api/Camera/layouts", body, cancellationToken);

    public Task<CameraLayoutResponseIEnumerableApiResponse> GetMyCameraLayoutsAsync(CameraLayoutCategory? category) => GetMyCameraLayoutsAsync(category, CancellationToken.None);
    /// <summary>
    /// A null category drops the query entirely and the request goes to the bare
    /// "api/Camera/layouts" route.
    /// </summary>
    public Task<CameraLayoutResponseIEnumerableApiResponse> GetMyCameraLayoutsAsync(CameraLayoutCategory? category, CancellationToken cancellationToken) => SendAsync<CameraLayoutResponseIEnumerableApiResponse>(HttpMethod.Get, WithQuery("api/Camera/layouts", ("category", category)), null, cancellationToken);

    public Task<CameraLayoutResponseApiResponse> CreateCameraLayoutCopyAsync(Guid layoutId) => CreateCameraLayoutCopyAsync(layoutId, CancellationToken.None);
    /// <summary>
    /// The copy is made from the layout id alone; the POST carries no body.
    /// </summary>
    public Task<CameraLayoutResponseApiResponse> CreateCameraLayoutCopyAsync(Guid layoutId, CancellationToken cancellationToken) => SendAsync<CameraLayoutResponseApiResponse>(HttpMethod.Post, $"api/Camera/layouts/{layoutId}/copy", null, cancellationToken);

    public Task<CameraLayoutResponseApiResponse> GetDetailedCameraLayoutByIdAsync(Guid layoutId) => GetDetailedCameraLayoutByIdAsync(layoutId, CancellationToken.None);
    public Task<CameraLayoutResponseApiResponse> GetDetailedCameraLayoutByIdAsync(Guid layoutId, CancellationToken cancellationToken) => SendAsync<CameraLayoutResponseApiResponse>(HttpMethod.Get, $"api/Camera/layouts/{layoutId}", null, cancellationToken);

    public Task<CameraLayoutResponseApiResponse> UpdateCameraLayoutAsync(Guid layoutId, CameraLayoutUpdateRequest body) => UpdateCameraLayoutAsync(layoutId, body, CancellationToken.None);
    public Task<CameraLayoutResponseApiResponse> UpdateCameraLayoutAsync(Guid layoutId, CameraLayoutUpdateRequest body, CancellationToken cancellationToken) => SendAsync<CameraLayoutResponseApiResponse>(HttpMethod.Put, $"api/Camera/layouts/{layoutId}", body, cancellationToken);

    public Task DeleteCameraLayoutAsync(Guid layoutId) => DeleteCameraLayoutAsync(layoutId, CancellationToken.None);
    /// <summary>
    /// As with the other deletes, only the status matters; any answer body is parsed and dropped.
    /// </summary>
    public Task DeleteCameraLayoutAsync(Guid layoutId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/Camera/layouts/{layoutId}", null, cancellationToken);

    public Task<CameraLayoutShareResponseApiResponse> ShareLayoutAsync(Guid layoutId, CameraLayoutShareCreateRequest body) => ShareLayoutAsync(layoutId, body, CancellationToken.None);
    /// <summary>
    /// The share request goes in the body and the layout id in the path, so both must refer to the
    /// same layout as the service sees it.
    /// </summary>
    public Task<CameraLayoutShareResponseApiResponse> ShareLayoutAsync(Guid layoutId, CameraLayoutShareCreateRequest body, CancellationToken cancellationToken) => SendAsync<CameraLayoutShareResponseApiResponse>(HttpMethod.Post, $"api/Camera/layouts/{layoutId}/share", body, cancellationToken);

    public Task<CameraLayoutShareResponseIEnumerableApiResponse> GetUsersOfCameraLayoutAsync(Guid layoutId) => GetUsersOfCameraLayoutAsync(layoutId, CancellationToken.None);
    /// <summary>
    /// The list comes back inside the wrapper type; an empty answer body makes the awaited result
    /// null rather than an empty wrapper.
    /// </summary>
    public Task<CameraLayoutShareResponseIEnumerableApiResponse> GetUsersOfCameraLayoutAsync(Guid layoutId, CancellationToken cancellationToken) => SendAsync<CameraLayoutShareResponseIEnumerableApiResponse>(HttpMethod.Get, $"api/Camera/layouts/{layoutId}/users", null, cancellationToken);

    public Task<PresetResponseApiResponse> CreateCameraPresetAsync(PresetCreateRequest body) => CreateCameraPresetAsync(body, CancellationToken.None);
    /// <summary>
    /// Presets are created under the flat presets route; the camera the preset belongs to is given
    /// only by what the request body carries.
    /// </summary>
    public Task<PresetResponseApiResponse> CreateCameraPresetAsync(PresetCreateRequest body, CancellationToken cancellationToken) => SendAsync<PresetResponseApiResponse>(HttpMethod.Post, "api/Camera/presets", body, cancellationToken);

    public Task<PresetResponseApiResponse> GetCameraPresetByIdAsync(Guid presetId) => GetCameraPresetByIdAsync(presetId, CancellationToken.None);
    public Task<PresetResponseApiResponse> GetCameraPresetByIdAsync(Guid presetId, CancellationToken cancellationToken) => SendAsync<PresetResponseApiResponse>(HttpMethod.Get, $"api/Camera/presets/{presetId}", null, cancellationToken);

    public Task<PresetResponseApiResponse> UpdateCamera2Async(Guid presetId, PresetUpdateRequest body) => UpdateCamera2Async(presetId, body, CancellationToken.None);
    /// <summary>
    /// This method updates a preset, not a camera: it sends the PUT to
    /// "api/Camera/presets/{presetId}".
    /// </summary>
    public Task<PresetResponseApiResponse> UpdateCamera2Async(Guid presetId, PresetUpdateRequest body, CancellationToken cancellationToken) => SendAsync<PresetResponseApiResponse>(HttpMethod.Put, $"api/Camera/presets/{presetId}", body, cancellationToken);

    public Task DeleteCamera2Async(Guid presetId) => DeleteCamera2Async(presetId, CancellationToken.None);
    /// <summary>
    /// Deletes a preset by its own id through the presets route, with the answer discarded as in
    /// the other deletes.
    /// </summary>
    public Task DeleteCamera2Async(Guid presetId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/Camera/presets/{presetId}", null, cancellationToken);

    public Task<PresetResponseIEnumerableApiResponse> GetCameraPresetByCameraIdAsync(Guid cameraId) => GetCameraPresetByCameraIdAsync(cameraId, CancellationToken.None);
    /// <summary>
    /// The camera id sits before "/presets" here, while the single-preset methods put the preset id
    /// after it; mixing the two ids sends the request to a different route.
    /// </summary>
    public Task<PresetResponseIEnumerableApiResponse> GetCameraPresetByCameraIdAsync(Guid cameraId, CancellationToken cancellationToken) => SendAsync<PresetResponseIEnumerableApiResponse>(HttpMethod.Get, $"api/Camera/{cameraId}/presets", null, cancellationToken);

    public Task<SensorResponsePagedResponseApiResponse> GetWithOrderFilterPagination2Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey) => GetWithOrderFilterPagination2Async(pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey, CancellationToken.None);
    /// <summary>
    /// Same paging keys and order as the camera list; only the base route and result type change.
    /// </summary>
    public Task<SensorResponsePagedResponseApiResponse> GetWithOrderFilterPagination2Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey, CancellationToken cancellationToken) => SendAsync<SensorResponsePagedResponseApiResponse>(HttpMethod.Get, PagedRoute("api/Sensor", pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey), null, cancellationToken);

    public Task<SensorResponseApiResponse> CreateSensorAsync(SensorCreateRequest body) => CreateSensorAsync(body, CancellationToken.None);
    public Task<SensorResponseApiResponse> CreateSensorAsync(SensorCreateRequest body, CancellationToken cancellationToken) => SendAsync<SensorResponseApiResponse>(HttpMethod.Post, "api/Sensor", body, cancellationToken);

    public Task<SensorResponseApiResponse> GetSensorByIdAsync(Guid sensorId) => GetSensorByIdAsync(sensorId, CancellationToken.None);
    public Task<SensorResponseApiResponse> GetSensorByIdAsync(Guid sensorId, CancellationToken cancellationToken) => SendAsync<SensorResponseApiResponse>(HttpMethod.Get, $"api/Sensor/{sensorId}", null, cancellationToken);

    public Task<SensorResponseApiResponse> UpdateSensorAsync(Guid sensorId, SensorUpdateRequest body) => UpdateSensorAsync(sensorId, body, CancellationToken.None);
    public Task<SensorResponseApiResponse> UpdateSensorAsync(Guid sensorId, SensorUpdateRequest body, CancellationToken cancellationToken) => SendAsync<SensorResponseApiResponse>(HttpMethod.Put, $"api/Sensor/{sensorId}", body, cancellationToken);

    public Task DeleteSensorAsync(Guid sensorId) => DeleteSensorAsync(sensorId, CancellationToken.None);
    /// <summary>
    /// A delete of a sensor; the returned Task completes once the answer has been read and its
    /// status checked.
    /// </summary>
    public Task DeleteSensorAsync(Guid sensorId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/Sensor/{sensorId}", null, cancellationToken);

    public Task<StreamResponsePagedResponseApiResponse> GetWithOrderFilterPagination3Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey) => GetWithOrderFilterPagination3Async(pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey, CancellationToken.None);
    /// <summary>
    /// Stream listing, built through the same PagedRoute call as the other lists.
    /// </summary>
    public Task<StreamResponsePagedResponseApiResponse> GetWithOrderFilterPagination3Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey, CancellationToken cancellationToken) => SendAsync<StreamResponsePagedResponseApiResponse>(HttpMethod.Get, PagedRoute("api/Stream", pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey), null, cancellationToken);

    public Task<StreamResponse> CreateStreamAsync(StreamCreateRequest body) => CreateStreamAsync(body, CancellationToken.None);
    /// <summary>
    /// The answer is read straight into StreamResponse rather than into a response wrapper, so its
    /// JSON must match that type's shape directly.
    /// </summary>
    public Task<StreamResponse> CreateStreamAsync(StreamCreateRequest body, CancellationToken cancellationToken) => SendAsync<StreamResponse>(HttpMethod.Post, "api/Stream", body, cancellationToken);

    public Task<StreamResponseApiResponse> GetStreamByIdAsync(Guid streamId) => GetStreamByIdAsync(streamId, CancellationToken.None);
    public Task<StreamResponseApiResponse> GetStreamByIdAsync(Guid streamId, CancellationToken cancellationToken) => SendAsync<StreamResponseApiResponse>(HttpMethod.Get, $"api/Stream/{streamId}", null, cancellationToken);

    public Task<StreamResponseApiResponse> UpdateStreamAsync(Guid streamId, StreamUpdateRequest body) => UpdateStreamAsync(streamId, body, CancellationToken.None);
    public Task<StreamResponseApiResponse> UpdateStreamAsync(Guid streamId, StreamUpdateRequest body, CancellationToken cancellationToken) => SendAsync<StreamResponseApiResponse>(HttpMethod.Put, $"api/Stream/{streamId}", body, cancellationToken);

    public Task DeleteMediaStreamAsync(Guid streamId) => DeleteMediaStreamAsync(streamId, CancellationToken.None);
    public Task DeleteMediaStreamAsync(Guid streamId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/Stream/{streamId}", null, cancellationToken);

    public Task<StreamResponseExtendedApiResponse> GetStreamByIdExAsync(Guid streamId) => GetStreamByIdExAsync(streamId, CancellationToken.None);
    /// <summary>
    /// Same id segment as GetStreamByIdAsync with "/extended" appended, and read into the extended
    /// wrapper type.
    /// </summary>
    public Task<StreamResponseExtendedApiResponse> GetStreamByIdExAsync(Guid streamId, CancellationToken cancellationToken) => SendAsync<StreamResponseExtendedApiResponse>(HttpMethod.Get, $"api/Stream/{streamId}/extended", null, cancellationToken);

    public Task<StreamResponseExtendedIEnumerableApiResponse> GetStreamsByIdsAsync(IEnumerable<Guid> body) => GetStreamsByIdsAsync(body, CancellationToken.None);
    /// <summary>
    /// The ids go out as a JSON array in the POST body; an empty sequence sends "[]", and a lazy
    /// sequence is enumerated while the content is serialized during sending.
    /// </summary>
    public Task<StreamResponseExtendedIEnumerableApiResponse> GetStreamsByIdsAsync(IEnumerable<Guid> body, CancellationToken cancellationToken) => SendAsync<StreamResponseExtendedIEnumerableApiResponse>(HttpMethod.Post, "api/Stream/by-ids", body, cancellationToken);

    public Task<ArchiveSummaryResponseApiResponse> GetArchiveSummaryAsync(Guid streamId) => GetArchiveSummaryAsync(streamId, CancellationToken.None);
    /// <summary>
    /// The summary is read by stream id; an empty answer body yields null instead of throwing.
    /// </summary>
    public Task<ArchiveSummaryResponseApiResponse> GetArchiveSummaryAsync(Guid streamId, CancellationToken cancellationToken) => SendAsync<ArchiveSummaryResponseApiResponse>(HttpMethod.Get, $"api/Stream/{streamId}/archive-summary", null, cancellationToken);

    public Task TestLogAsync() => TestLogAsync(CancellationToken.None);
    /// <summary>
    /// A GET whose answer is parsed and dropped; only a non-success status reaches the caller, as
    /// an ApiException.
    /// </summary>
    public Task TestLogAsync(CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Get, "api/Stream/test-log", null, cancellationToken);

    public Task<ArchiveMetadataResponsePagedResponseApiResponse> GetWithOrderFilterPagination4Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey) => GetWithOrderFilterPagination4Async(pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey, CancellationToken.None);
    /// <summary>
    /// Archive listing against "api/VideoArchive", with the same eight optional query keys.
    /// </summary>
    public Task<ArchiveMetadataResponsePagedResponseApiResponse> GetWithOrderFilterPagination4Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey, CancellationToken cancellationToken) => SendAsync<ArchiveMetadataResponsePagedResponseApiResponse>(HttpMethod.Get, PagedRoute("api/VideoArchive", pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey), null, cancellationToken);

    public Task<ArchiveMetadataResponseApiResponse> CreateVideoArchiveAsync(ArchiveMetadataCreateRequest body) => CreateVideoArchiveAsync(body, CancellationToken.None);
    public Task<ArchiveMetadataResponseApiResponse> CreateVideoArchiveAsync(ArchiveMetadataCreateRequest body, CancellationToken cancellationToken) => SendAsync<ArchiveMetadataResponseApiResponse>(HttpMethod.Post, "api/VideoArchive", body, cancellationToken);

    public Task<ArchiveMetadataResponseApiResponse> GetVideoArchiveByIdAsync(Guid archiveId) => GetVideoArchiveByIdAsync(archiveId, CancellationToken.None);
    public Task<ArchiveMetadataResponseApiResponse> GetVideoArchiveByIdAsync(Guid archiveId, CancellationToken cancellationToken) => SendAsync<ArchiveMetadataResponseApiResponse>(HttpMethod.Get, $"api/VideoArchive/{archiveId}", null, cancellationToken);

    public Task DeleteVideoArchiveAsync(Guid archiveId) => DeleteVideoArchiveAsync(archiveId, CancellationToken.None);
    public Task DeleteVideoArchiveAsync(Guid archiveId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/VideoArchive/{archiveId}", null, cancellationToken);

    public Task UpdateVideoArchiveStatusAsync(Guid archiveId, VideoArchiveStatus? status) => UpdateVideoArchiveStatusAsync(archiveId, status, CancellationToken.None);
    /// <summary>
    /// The status travels only in the query string and the PUT has no body; a null status leaves
    /// the route without a query, so the request carries no status at all.
    /// </summary>
    public Task UpdateVideoArchiveStatusAsync(Guid archiveId, VideoArchiveStatus? status, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, WithQuery($"api/VideoArchive/{archiveId}/status", ("status", status)), null, cancellationToken);

    public Task<VideoServerResponsePagedResponseApiResponse> GetWithOrderFilterPagination5Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey) => GetWithOrderFilterPagination5Async(pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey, CancellationToken.None);
    public Task<VideoServerResponsePagedResponseApiResponse> GetWithOrderFilterPagination5Async(int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey, CancellationToken cancellationToken) => SendAsync<VideoServerResponsePagedResponseApiResponse>(HttpMethod.Get, PagedRoute("api/VideoServer", pageNumber, pageSize, filter, orderBy, caseInsensitive, useKeysetPagination, nextKey, prevKey), null, cancellationToken);

    public Task<VideoServerResponseApiResponse> CreateStreamerAsync(VideoServerCreateRequest body) => CreateStreamerAsync(body, CancellationToken.None);
    /// <summary>
    /// Registers a video server through a POST with the request as JSON, returning the wrapped
    /// server description.
    /// </summary>
    public Task<VideoServerResponseApiResponse> CreateStreamerAsync(VideoServerCreateRequest body, CancellationToken cancellationToken) => SendAsync<VideoServerResponseApiResponse>(HttpMethod.Post, "api/VideoServer", body, cancellationToken);

    public Task<VideoServerResponseApiResponse> GetStreamerByIdAsync(Guid serverId) => GetStreamerByIdAsync(serverId, CancellationToken.None);
    public Task<VideoServerResponseApiResponse> GetStreamerByIdAsync(Guid serverId, CancellationToken cancellationToken) => SendAsync<VideoServerResponseApiResponse>(HttpMethod.Get, $"api/VideoServer/{serverId}", null, cancellationToken);

    public Task UpdateStreamerAsync(Guid serverId, VideoServerUpdateRequest body) => UpdateStreamerAsync(serverId, body, CancellationToken.None);
    /// <summary>
    /// The answer of the update is discarded; success is known only by the absence of an
    /// ApiException.
    /// </summary>
    public Task UpdateStreamerAsync(Guid serverId, VideoServerUpdateRequest body, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Put, $"api/VideoServer/{serverId}", body, cancellationToken);

    public Task DeleteStreamerAsync(Guid serverId) => DeleteStreamerAsync(serverId, CancellationToken.None);
    public Task DeleteStreamerAsync(Guid serverId, CancellationToken cancellationToken) => SendAsync<object>(HttpMethod.Delete, $"api/VideoServer/{serverId}", null, cancellationToken);

    /// <summary>
    /// Keys are written in this fixed order and null ones are dropped, so nextKey "a b" alone gives
    /// "route?nextKey=a%20b" with no other keys.
    /// </summary>
    private static string PagedRoute(string route, int? pageNumber, int? pageSize, string? filter, string? orderBy, bool? caseInsensitive, bool? useKeysetPagination, string? nextKey, string? prevKey) =>
        WithQuery(route, ("pageNumber", pageNumber), ("pageSize", pageSize), ("filter", filter), ("orderBy", orderBy), ("caseInsensitive", caseInsensitive), ("useKeysetPagination", useKeysetPagination), ("nextKey", nextKey), ("prevKey", prevKey));

    /// <summary>
    /// Appends the query values that are not null; enums go by member name.
    /// </summary>
    private static string WithQuery(string route, params (string Name, object? Value)[] values)
    {
        // Each kept value is converted with the invariant culture, so 1000 becomes "1000" with no
        // group separator, and then escaped; a filter such as "x=1&y" becomes "x%3D1%26y" and
        // cannot split into extra parameters. Names are used as given, without escaping.
        var query = values
            .Where(v => v.Value is not null)
            .Select(v => v.Name + "=" + Uri.EscapeDataString(Convert.ToString(v.Value, CultureInfo.InvariantCulture)!))
            .ToList();

        // With nothing kept the route comes back unchanged, with no trailing "?"; the "?"
        // separator assumes the route has no query yet, which holds for every route built in this
        // class.
        return query.Count == 0 ? route : route + "?" + string.Join("&", query);
    }

    /// <summary>
    /// Sends the request with the body as JSON, throws <see cref="ApiException"/> on a non-2xx status, and
    /// reads the JSON answer (an empty answer reads as default).
    /// </summary>
    private async Task<T> SendAsync<T>(HttpMethod method, string route, object? body, CancellationToken cancellationToken)
    {
        // The request is disposed when the method exits, which also disposes any JSON content
        // attached to it.
        using var request = new HttpRequestMessage(method, route);
        // A null body leaves the request without content, so GET, DELETE and bodyless POST or PUT
        // calls send no Content-Type header.
        if (body is not null)
            request.Content = JsonContent.Create(body, body.GetType());

        // The continuation does not resume on the caller's synchronization context, so blocking on
        // this Task from such a context does not deadlock here.
        using var response = await _httpClient.SendAsync(request, cancellationToken).ConfigureAwait(false);
        // The body is read before the status check so that an error answer's text can be attached
        // to the exception.
        var content = await response.Content.ReadAsStringAsync(cancellationToken).ConfigureAwait(false);

        // Any status outside 200–299 throws, with the method, route, numeric status and raw answer
        // text; nothing is deserialized in that case.
        if (!response.IsSuccessStatusCode)
            throw new ApiException($"The service answered {method} {route} with HTTP status {(int)response.StatusCode}.", (int)response.StatusCode, content);

        // An empty body yields default(T), which is null for the reference types used here;
        // otherwise the default serializer options apply, so JSON property names must match the C#
        // names exactly. A body of only whitespace or malformed JSON throws JsonException, and a
        // literal "null" yields null.
        return content.Length == 0 ? default! : JsonSerializer.Deserialize<T>(content)!;
    }
}
