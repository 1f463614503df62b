// Stand-in for the device-control REST service: it serves the client's routes from in-memory stores,
// every answer computed from what was sent. One fixed current user stands in for sign-in; `filter` and
// keyset paging are not interpreted (the service's query language is not rebuilt).
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Logging;
using Mitevex.ApiClient.DeviceControlService;

var builder = WebApplication.CreateBuilder(args);
builder.Configuration["urls"] ??= "http://localhost:5000";
var app = builder.Build();

var currentUser = new Guid("00000000-0000-0000-0000-000000000001");
var cameras = new ConcurrentDictionary<Guid, CameraResponse>();
var layouts = new ConcurrentDictionary<Guid, CameraLayoutResponse>();
var shares = new ConcurrentDictionary<(Guid Layout, Guid User), CameraLayoutShareResponse>();
var presets = new ConcurrentDictionary<Guid, PresetResponse>();
var sensors = new ConcurrentDictionary<Guid, SensorResponse>();
var streams = new ConcurrentDictionary<Guid, StreamResponse>();
var archives = new ConcurrentDictionary<Guid, ArchiveMetadataResponse>();
var videoServers = new ConcurrentDictionary<Guid, VideoServerResponse>();

app.MapGet("api/Camera", (int? pageNumber, int? pageSize, string? orderBy) => Wrap(Page(cameras.Values, pageNumber, pageSize, orderBy)));
app.MapPost("api/Camera", (CameraCreateRequest body) => Wrap(Save(cameras, Guid.NewGuid(), body)));
app.MapGet("api/Camera/{id:guid}", (Guid id) => Wrap(cameras.GetValueOrDefault(id)));
app.MapPut("api/Camera/{id:guid}", (Guid id, CameraUpdateRequest body) => Wrap(Update(cameras, id, body)));
app.MapDelete("api/Camera/{id:guid}", (Guid id) => Done(cameras.TryRemove(id, out _)));
app.MapPost("api/Camera/{id:guid}/block", (Guid id, CameraBlockRequest body) => Block(id, DateTimeOffset.UtcNow.AddSeconds(body.BlockedSeconds)));
app.MapPost("api/Camera/{id:guid}/unblock", (Guid id) => Block(id, null));

app.MapPost("api/Camera/layouts", (CameraLayoutCreateRequest body) => Wrap(Layout(NewLayout(body))));
app.MapGet("api/Camera/layouts", (CameraLayoutCategory? category) => Wrap(layouts.Values
    .Where(l => category switch
    {
        CameraLayoutCategory.My => l.OwnerId == currentUser,
        CameraLayoutCategory.SharedWithMe => IsSharedWithMe(l),
        _ => l.OwnerId == currentUser || IsSharedWithMe(l),
    })
    .Select(Layout).ToList()));
app.MapPost("api/Camera/layouts/{id:guid}/copy", (Guid id) => Wrap(layouts.TryGetValue(id, out var layout)
    ? Layout(NewLayout(new CameraLayoutCreateRequest
    {
        Name = layout.Name,
        GridConfiguration = layout.GridConfiguration,
        Cells = layout.Cells?.Select(c => new CameraLayoutCellRequest { CameraId = c.CameraId }).ToList()!,
    }))
    : null));
app.MapGet("api/Camera/layouts/{id:guid}", (Guid id) => Wrap(layouts.TryGetValue(id, out var layout) ? Layout(layout) : null));
app.MapPut("api/Camera/layouts/{id:guid}", (Guid id, CameraLayoutUpdateRequest body) => Wrap(Update(layouts, id, body) is { } layout ? Layout(layout) : null));
app.MapDelete("api/Camera/layouts/{id:guid}", (Guid id) => Done(layouts.TryRemove(id, out _)));
app.MapPost("api/Camera/layouts/{id:guid}/share", (Guid id, CameraLayoutShareCreateRequest body) =>
{
    if (!layouts.ContainsKey(id))
        return Results.NotFound();
    CameraLayoutShareResponse? share = null;
    foreach (var user in body.UserIds ?? [])
    {
        share = shares.GetOrAdd((id, user), _ => new CameraLayoutShareResponse { Id = Guid.NewGuid(), SharedWithUserId = user, Permissions = CameraLayoutSharePermission.Read });
        share.IsActive = true;
    }
    return Wrap(share);
});
app.MapGet("api/Camera/layouts/{id:guid}/users", (Guid id) => Wrap(layouts.ContainsKey(id) ? shares.Where(s => s.Key.Layout == id).Select(s => s.Value).ToList() : null));

app.MapPost("api/Camera/presets", (PresetCreateRequest body) => Wrap(Save(presets, Guid.NewGuid(), body)));
app.MapGet("api/Camera/presets/{id:guid}", (Guid id) => Wrap(presets.GetValueOrDefault(id)));
app.MapPut("api/Camera/presets/{id:guid}", (Guid id, PresetUpdateRequest body) => Wrap(Update(presets, id, body)));
app.MapDelete("api/Camera/presets/{id:guid}", (Guid id) => Done(presets.TryRemove(id, out _)));
app.MapGet("api/Camera/{id:guid}/presets", (Guid id) => Wrap(cameras.ContainsKey(id) ? presets.Values.Where(p => p.CameraId == id).ToList() : null));

app.MapGet("api/Sensor", (int? pageNumber, int? pageSize, string? orderBy) => Wrap(Page(sensors.Values, pageNumber, pageSize, orderBy)));
app.MapPost("api/Sensor", (SensorCreateRequest body) => Wrap(Save(sensors, Guid.NewGuid(), body)));
app.MapGet("api/Sensor/{id:guid}", (Guid id) => Wrap(sensors.GetValueOrDefault(id)));
app.MapPut("api/Sensor/{id:guid}", (Guid id, SensorUpdateRequest body) => Wrap(Update(sensors, id, body)));
app.MapDelete("api/Sensor/{id:guid}", (Guid id) => Done(sensors.TryRemove(id, out _)));

app.MapGet("api/Stream", (int? pageNumber, int? pageSize, string? orderBy) => Wrap(Page(streams.Values.Select(Named), pageNumber, pageSize, orderBy)));
app.MapPost("api/Stream", (StreamCreateRequest body) => Results.Ok(Named(Save(streams, Guid.NewGuid(), body))));
app.MapGet("api/Stream/{id:guid}", (Guid id) => Wrap(streams.TryGetValue(id, out var stream) ? Named(stream) : null));
app.MapPut("api/Stream/{id:guid}", (Guid id, StreamUpdateRequest body) => Wrap(Update(streams, id, body) is { } stream ? Named(stream) : null));
app.MapDelete("api/Stream/{id:guid}", (Guid id) => Done(streams.TryRemove(id, out _)));
app.MapGet("api/Stream/{id:guid}/extended", (Guid id) => Wrap(streams.TryGetValue(id, out var stream) ? Extended(stream) : null));
app.MapPost("api/Stream/by-ids", (Guid[] ids) => Wrap(ids.Where(streams.ContainsKey).Select(id => Extended(streams[id])).ToList()));
app.MapGet("api/Stream/{id:guid}/archive-summary", (Guid id) =>
{
    var mine = archives.Values.Where(a => a.StreamId == id).ToList();
    return Wrap(streams.ContainsKey(id)
        ? new ArchiveSummaryResponse
        {
            StreamId = id,
            TotalSegments = mine.Count,
            FirstRecordAt = mine.Select(a => a.Start.ToUnixTimeMilliseconds()).DefaultIfEmpty().Min(),
            LastRecordAt = mine.Select(a => a.End.ToUnixTimeMilliseconds()).DefaultIfEmpty().Max(),
        }
        : null);
});
app.MapGet("api/Stream/test-log", () =>
{
    app.Logger.LogInformation("Test log line requested through api/Stream/test-log");
    return Results.Ok();
});

app.MapGet("api/VideoArchive", (int? pageNumber, int? pageSize, string? orderBy) => Wrap(Page(archives.Values, pageNumber, pageSize, orderBy)));
app.MapPost("api/VideoArchive", (ArchiveMetadataCreateRequest body) => body.ArchiveId == Guid.Empty ? Results.BadRequest() : Wrap(Save(archives, body.ArchiveId, body)));
app.MapGet("api/VideoArchive/{id:guid}", (Guid id) => Wrap(archives.GetValueOrDefault(id)));
app.MapDelete("api/VideoArchive/{id:guid}", (Guid id) => Done(archives.TryRemove(id, out _)));
app.MapPut("api/VideoArchive/{id:guid}/status", (Guid id, VideoArchiveStatus status) =>
{
    if (!archives.TryGetValue(id, out var archive))
        return Results.NotFound();
    archive.Status = status;
    return Results.Ok();
});

app.MapGet("api/VideoServer", (int? pageNumber, int? pageSize, string? orderBy) => Wrap(Page(videoServers.Values, pageNumber, pageSize, orderBy)));
app.MapPost("api/VideoServer", (VideoServerCreateRequest body) => Wrap(Save(videoServers, Guid.NewGuid(), body)));
app.MapGet("api/VideoServer/{id:guid}", (Guid id) => Wrap(videoServers.GetValueOrDefault(id)));
app.MapPut("api/VideoServer/{id:guid}", (Guid id, VideoServerUpdateRequest body) => Done(Update(videoServers, id, body) is not null));
app.MapDelete("api/VideoServer/{id:guid}", (Guid id) => Done(videoServers.TryRemove(id, out _)));

app.Run();

// Stores the item under this id: the stored one (or a new one with `id` and `createdAt`) with the request's
// non-null values copied over it by their JSON names, and `updatedAt` set when it was stored before.
static T Save<T>(ConcurrentDictionary<Guid, T> store, Guid id, object request) where T : class
{
    var node = store.TryGetValue(id, out var stored)
        ? JsonSerializer.SerializeToNode(stored)!.AsObject()
        : new JsonObject { ["id"] = id, ["createdAt"] = DateTimeOffset.UtcNow };
    if (stored is not null)
        node["updatedAt"] = DateTimeOffset.UtcNow;
    return store[id] = Overlay<T>(node, request);
}

static T? Update<T>(ConcurrentDictionary<Guid, T> store, Guid id, object request) where T : class =>
    store.ContainsKey(id) ? Save(store, id, request) : null;

// Reads the target with the source's non-null JSON values copied over it: one shape read as another.
static T Overlay<T>(JsonObject target, object source)
{
    foreach (var (name, value) in JsonSerializer.SerializeToNode(source)!.AsObject())
        if (value is not null)
            target[name] = value.DeepClone();
    return target.Deserialize<T>()!;
}

static IResult Wrap(object? data) => data is null ? Results.NotFound() : Results.Ok(new { success = true, data });

static IResult Done(bool found) => found ? Results.Ok() : Results.NotFound();

// One page of the items, ordered by `orderBy` as "name" or "name,desc" (a JSON property name); dates by instant.
static object Page<T>(IEnumerable<T> all, int? pageNumber, int? pageSize, string? orderBy)
{
    var items = all.ToList();
    if (!string.IsNullOrEmpty(orderBy))
    {
        var parts = orderBy.Split(',', StringSplitOptions.TrimEntries);
        Func<T, JsonNode?> key = item => JsonSerializer.SerializeToNode(item)![parts[0]];
        var order = Comparer<JsonNode?>.Create((a, b) =>
            a is JsonValue x && b is JsonValue y && x.TryGetValue(out double dx) && y.TryGetValue(out double dy)
                ? dx.CompareTo(dy)
                : a is JsonValue u && b is JsonValue v && u.TryGetValue(out DateTimeOffset ta) && v.TryGetValue(out DateTimeOffset tb)
                    ? ta.CompareTo(tb)
                    : string.CompareOrdinal(a?.ToString(), b?.ToString()));
        items = (parts.Length > 1 && parts[1] == "desc" ? items.OrderByDescending(key, order) : items.OrderBy(key, order)).ToList();
    }
    var number = pageNumber ?? 1;
    var size = pageSize ?? items.Count;
    return new { items = items.Skip((number - 1) * size).Take(size), pageNumber = number, pageSize = size, totalCount = items.Count };
}

IResult Block(Guid id, DateTimeOffset? until)
{
    if (!cameras.TryGetValue(id, out var camera))
        return Results.NotFound();
    camera.BlockedUntil = until;
    return Results.Ok(new { success = true });
}

CameraLayoutResponse NewLayout(CameraLayoutCreateRequest body)
{
    var layout = Save(layouts, Guid.NewGuid(), body);
    layout.OwnerId = currentUser;
    layout.Permission = CameraLayoutSharePermission.Owner;
    return layout;
}

bool IsSharedWithMe(CameraLayoutResponse layout) =>
    shares.TryGetValue((layout.Id, currentUser), out var share) && share.IsActive;

// The layout with each cell's camera name and the streams available for it, from the stores.
CameraLayoutResponse Layout(CameraLayoutResponse layout)
{
    foreach (var cell in layout.Cells ?? [])
    {
        cell.CameraName = cameras.GetValueOrDefault(cell.CameraId)?.Name!;
        cell.AvailableStreams = streams.Values.Where(s => s.CameraId == cell.CameraId)
            .Select(s => new CameraLayoutStreamResponse { Id = s.Id, Name = s.Name, StreamType = s.StreamType }).ToList();
    }
    return layout;
}

StreamResponse Named(StreamResponse stream)
{
    stream.CameraName = cameras.GetValueOrDefault(stream.CameraId)?.Name;
    stream.VideoServerName = videoServers.GetValueOrDefault(stream.VideoServerId)?.Name;
    return stream;
}

StreamResponseExtended Extended(StreamResponse stream)
{
    var extended = Overlay<StreamResponseExtended>(new JsonObject(), Named(stream));
    extended.VideoServer = videoServers.TryGetValue(stream.VideoServerId, out var server) ? Overlay<VideoServer>(new JsonObject(), server) : null;
    return extended;
}
