/*
 * Runs the client library over real HTTP against an in-memory device-control service hosted in the
 * test process, one scenario per resource. The constructor starts that service on a free loopback
 * port and builds a client for its address through the factory, as the example program does; each
 * test then chains create, update, list and delete calls and checks the answers field by field.
 * xUnit makes a new instance per test and the service creates its stores when its app starts, so
 * each test begins with empty stores and counts stay exact.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc.Testing;
using Microsoft.Extensions.DependencyInjection;
using Mitevex.ApiClient.Abstractions.Models;
using Mitevex.ApiClient.DeviceControlService.Extensions;
using Mitevex.ApiClient.DeviceControlService.Services;
using Xunit;

namespace Mitevex.ApiClient.DeviceControlService.Tests;

/// <summary>
/// Each test starts the stand-in service on a free loopback port and gets its client the way users do:
/// the registration, then the factory from a scope, over real HTTP.
/// </summary>
public sealed class DeviceControlServiceApiClientTests : IDisposable
{
    private readonly WebApplicationFactory<Program> _standIn = new();
    private readonly ServiceProvider _services;
    private readonly IServiceScope _scope;
    private readonly IDeviceControlServiceApiClient _client;

    public DeviceControlServiceApiClientTests()
    {
        // Port 0 lets the operating system choose a free port; it is set before StartServer starts
        // the host.
        _standIn.UseKestrel(0);
        _standIn.StartServer();
        _services = new ServiceCollection().AddDeviceControlServiceClientFactory(null).BuildServiceProvider();
        _scope = _services.CreateScope();
        _client = _scope.ServiceProvider.GetRequiredService<IDeviceControlServiceClientFactory>().CreateClient(Address);
    }

    private string Address => _standIn.ClientOptions.BaseAddress.ToString();

    /// <summary>
    /// Disposes in reverse order of creation: the scope before the provider that made it, the host
    /// last.
    /// </summary>
    public void Dispose()
    {
        _scope.Dispose();
        _services.Dispose();
        _standIn.Dispose();
    }

    [Fact]
    public async Task Registration_gives_a_client_at_the_url_and_the_factory_rejects_bad_addresses()
    {
        // The other way in: registering the client with a name and URL resolves it straight from
        // the provider, without the factory.
        using var services = new ServiceCollection()
            .AddDeviceControlServiceClient(new ApiClientOptions { ClientName = "registered", Url = Address })
            .BuildServiceProvider();
        var client = services.GetRequiredService<IDeviceControlServiceApiClient>();

        var created = await client.CreateStreamerAsync(new VideoServerCreateRequest { Name = "Server 1", UrlAddress = "http://server-1" });
        var read = await client.GetStreamerByIdAsync(created.Data!.Id);

        Assert.True(read.Success);
        Assert.Equal(("Server 1", "http://server-1"), (read.Data!.Name, read.Data.UrlAddress));
        var factory = _scope.ServiceProvider.GetRequiredService<IDeviceControlServiceClientFactory>();
        // A blank address throws ArgumentNullException and a text that is no URI throws
        // UriFormatException, both at CreateClient, before any request.
        Assert.Throws<ArgumentNullException>(() => factory.CreateClient(" "));
        Assert.Throws<UriFormatException>(() => factory.CreateClient("not an address"));
    }

    [Fact]
    public async Task Cameras_are_paged_ordered_updated_blocked_unblocked_and_deleted()
    {
        // B is created first, so the order below comes from sorting, not insertion; its icon is
        // there to survive the update.
        var b = (await _client.CreateCameraAsync(new CameraCreateRequest { Name = "Camera B", Icon = new Icon { IconClass = "cam", Color = "red" } })).Data!;
        var a = (await _client.CreateCameraAsync(new CameraCreateRequest { Name = "Camera A" })).Data!;

        // Name descending gives Camera B, Camera A; page 2 of size 1 skips (2 - 1) * 1 = 1 item
        // and takes one, leaving A, while totalCount still counts both.
        var page = (await _client.GetWithOrderFilterPaginationAsync(2, 1, null, "name,desc", null, null, null, null)).Data!;
        Assert.Equal((2, 1, 2), (page.PageNumber, page.PageSize, page.TotalCount));
        Assert.Equal(a.Id, Assert.Single(page.Items!).Id);

        // Only the name is sent and the service copies only non-null values over the stored
        // camera, so the red icon and CreatedAt stay; UpdatedAt is set because the camera existed
        // before.
        var updated = (await _client.UpdateCameraAsync(b.Id, new CameraUpdateRequest { Name = "Camera C" })).Data!;
        Assert.Equal(("Camera C", "red", b.CreatedAt), (updated.Name, updated.Icon!.Color, updated.CreatedAt));
        Assert.NotNull(updated.UpdatedAt);

        Assert.True((await _client.BlockCameraAsync(b.Id, new CameraBlockRequest { BlockedSeconds = 600 })).Success);
        // The service adds 600 s to its own clock before this line reads the test's, so the value
        // is at most test time + 600; the 590 bound leaves 10 s for the round trip.
        Assert.InRange((await _client.GetCameraByIdAsync(b.Id)).Data!.BlockedUntil!.Value, DateTimeOffset.UtcNow.AddSeconds(590), DateTimeOffset.UtcNow.AddSeconds(600));
        await _client.UnBlockCameraAsync(b.Id);
        Assert.Null((await _client.GetCameraByIdAsync(b.Id)).Data!.BlockedUntil);

        await _client.DeleteCameraAsync(a.Id);
        var left = (await _client.GetWithOrderFilterPaginationAsync(null, null, null, null, null, null, null, null)).Data!;
        Assert.Equal(b.Id, Assert.Single(left.Items!).Id);
    }

    [Fact]
    public async Task Layouts_are_copied_shared_listed_by_category_updated_and_deleted()
    {
        var camera = (await _client.CreateCameraAsync(new CameraCreateRequest { Name = "Door camera" })).Data!;
        // The stream matters only through its camera id, which makes it an available stream of the
        // layout's cell.
        var stream = await _client.CreateStreamAsync(new StreamCreateRequest { CameraId = camera.Id, Name = "Door main", StreamType = StreamType.Main, StreamUrl = "rtsp://door" });
        var layout = (await _client.CreateCameraLayoutAsync(new CameraLayoutCreateRequest
        {
            Name = "Entrance",
            GridConfiguration = "1x1",
            Cells = [new CameraLayoutCellRequest { CameraId = camera.Id }],
        })).Data!;

        // The cell's camera name and streams are filled from the camera and stream stores when the
        // layout is answered; a new layout belongs to the current user with Owner permission.
        var cell = Assert.Single(layout.Cells);
        Assert.Equal(("Door camera", CameraLayoutSharePermission.Owner), (cell.CameraName, layout.Permission));
        var available = Assert.Single(cell.AvailableStreams);
        Assert.Equal((stream.Id, "Door main", StreamType.Main), (available.Id, available.Name, available.StreamType));

        var copy = (await _client.CreateCameraLayoutCopyAsync(layout.Id)).Data!;
        Assert.NotEqual(layout.Id, copy.Id);
        Assert.Equal(("Entrance", "1x1", camera.Id), (copy.Name, copy.GridConfiguration, Assert.Single(copy.Cells).CameraId));

        var otherUser = Guid.NewGuid();
        // Shares with a new user and with the owner's own id, the service's current user; the
        // answer is the share for the last id, here the owner.
        var share = (await _client.ShareLayoutAsync(layout.Id, new CameraLayoutShareCreateRequest { UserIds = [otherUser, layout.OwnerId] })).Data!;
        Assert.Equal((layout.OwnerId, CameraLayoutSharePermission.Read, true), (share.SharedWithUserId, share.Permissions, share.IsActive));
        // With no user ids nothing is shared, the answer has no data and the resulting 404 arrives
        // as ApiException.
        Assert.Equal(404, (await Assert.ThrowsAsync<ApiException>(() => _client.ShareLayoutAsync(layout.Id, new CameraLayoutShareCreateRequest()))).StatusCode);
        var users = (await _client.GetUsersOfCameraLayoutAsync(layout.Id)).Data!;
        // Both sides are sorted, so the check does not depend on the order of the answer.
        Assert.Equal(new[] { layout.OwnerId, otherUser }.OrderBy(u => u), users.Select(u => u.SharedWithUserId).OrderBy(u => u));

        // My counts the original and the copy, both owned by the current user; SharedWithMe finds
        // only the original, the one layout shared with that user.
        Assert.Equal(2, (await _client.GetMyCameraLayoutsAsync(CameraLayoutCategory.My)).Data!.Count);
        Assert.Equal(layout.Id, Assert.Single((await _client.GetMyCameraLayoutsAsync(CameraLayoutCategory.SharedWithMe)).Data!).Id);

        // The update sends no cells, so the copy keeps its one cell and camera id.
        var updated = (await _client.UpdateCameraLayoutAsync(copy.Id, new CameraLayoutUpdateRequest { Name = "Entrance 2", GridConfiguration = "2x2" })).Data!;
        Assert.Equal(("Entrance 2", "2x2", camera.Id), (updated.Name, updated.GridConfiguration, Assert.Single(updated.Cells).CameraId));
        await _client.DeleteCameraLayoutAsync(copy.Id);
        // A null category lists layouts owned by or shared with the current user; after the copy
        // is deleted only the original remains.
        Assert.Equal(layout.Id, Assert.Single((await _client.GetMyCameraLayoutsAsync(null)).Data!).Id);
        Assert.Equal("Entrance", (await _client.GetDetailedCameraLayoutByIdAsync(layout.Id)).Data!.Name);
    }

    [Fact]
    public async Task Presets_are_created_updated_listed_by_camera_and_deleted()
    {
        var camera = (await _client.CreateCameraAsync(new CameraCreateRequest { Name = "Dome" })).Data!;
        var home = (await _client.CreateCameraPresetAsync(new PresetCreateRequest { CameraId = camera.Id, Name = "Home", PtzCoordinates = new PtzCoordinates { Pan = 0.5f, Tilt = 0.25f, Zoom = 1 } })).Data!;
        var gate = (await _client.CreateCameraPresetAsync(new PresetCreateRequest { CameraId = camera.Id, Name = "Gate" })).Data!;

        // UpdateCamera2Async changes the preset. The service overlays top-level JSON keys only, so
        // the new PtzCoordinates object replaces the old one whole instead of merging with its
        // tilt and zoom; only Pan is checked.
        var updated = (await _client.UpdateCamera2Async(home.Id, new PresetUpdateRequest { Name = "Yard", PtzCoordinates = new PtzCoordinates { Pan = -0.5f } })).Data!;
        Assert.Equal((camera.Id, "Yard", -0.5f), (updated.CameraId, updated.Name, updated.PtzCoordinates!.Pan));
        Assert.Equal("Yard", (await _client.GetCameraPresetByIdAsync(home.Id)).Data!.Name);

        await _client.DeleteCamera2Async(gate.Id);
        Assert.Equal(home.Id, Assert.Single((await _client.GetCameraPresetByCameraIdAsync(camera.Id)).Data!).Id);
    }

    [Fact]
    public async Task Sensors_are_paged_updated_and_deleted()
    {
        // No camera with this id is created; the service does not look a sensor's camera up.
        var cameraId = Guid.NewGuid();
        var door = (await _client.CreateSensorAsync(new SensorCreateRequest { CameraId = cameraId, Name = "Door", SensorType = SensorType.Door, Configuration = new SensorConfiguration { Param1 = "contact" } })).Data!;
        var fire = (await _client.CreateSensorAsync(new SensorCreateRequest { CameraId = cameraId, Name = "Fire", SensorType = SensorType.Fire })).Data!;

        // Configuration is left null, so "contact" is kept, while the non-nullable SensorType
        // replaces Door with Motion.
        var updated = (await _client.UpdateSensorAsync(door.Id, new SensorUpdateRequest { Name = "Hall motion", SensorType = SensorType.Motion })).Data!;
        Assert.Equal((cameraId, "Hall motion", SensorType.Motion, "contact"), (updated.CameraId, updated.Name, updated.SensorType, updated.Configuration!.Param1));
        Assert.Equal(SensorType.Fire, (await _client.GetSensorByIdAsync(fire.Id)).Data!.SensorType);

        var page = (await _client.GetWithOrderFilterPagination2Async(1, 10, null, "name", null, null, null, null)).Data!;
        Assert.Equal(new[] { "Fire", "Hall motion" }, page.Items!.Select(i => i.Name));
        await _client.DeleteSensorAsync(fire.Id);
        Assert.Equal(1, (await _client.GetWithOrderFilterPagination2Async(null, null, null, null, null, null, null, null)).Data!.TotalCount);
    }

    [Fact]
    public async Task Streams_carry_camera_and_server_names_and_are_read_extended_and_by_ids()
    {
        var server = (await _client.CreateStreamerAsync(new VideoServerCreateRequest { Name = "Media 1", UrlAddress = "http://media-1", HlsPort = 8080 })).Data!;
        var camera = (await _client.CreateCameraAsync(new CameraCreateRequest { Name = "Lobby" })).Data!;
        var main = await _client.CreateStreamAsync(new StreamCreateRequest { CameraId = camera.Id, VideoServerId = server.Id, Name = "Lobby main", StreamUrl = "rtsp://lobby/main", RetentionSeconds = 3600 });
        var sub = await _client.CreateStreamAsync(new StreamCreateRequest { CameraId = camera.Id, VideoServerId = server.Id, Name = "Lobby sub", StreamType = StreamType.Sub, StreamUrl = "rtsp://lobby/sub" });
        // CreateStreamAsync answers with the stream itself, no envelope; its camera and server
        // names are looked up by id from the stores.
        Assert.Equal(("Lobby", "Media 1", 3600), (main.CameraName, main.VideoServerName, main.RetentionSeconds));

        // StreamUrl is left null, so the stored URL stays; the camera id is kept because the
        // update has no such field.
        var updated = (await _client.UpdateStreamAsync(sub.Id, new StreamUpdateRequest { VideoServerId = server.Id, Name = "Lobby low", StreamType = StreamType.Sub, RetentionSeconds = 60 })).Data!;
        Assert.Equal(("Lobby low", "rtsp://lobby/sub", 60, camera.Id), (updated.Name, updated.StreamUrl, updated.RetentionSeconds, updated.CameraId));
        Assert.Equal("Lobby low", (await _client.GetStreamByIdAsync(sub.Id)).Data!.Name);

        var extended = (await _client.GetStreamByIdExAsync(main.Id)).Data!;
        Assert.Equal(("Lobby", "Media 1", 8080), (extended.CameraName, extended.VideoServer!.Name, extended.VideoServer.HlsPort));
        // The random third id matches no stream and is skipped without an error; names are sorted,
        // as with the shares above.
        var byIds = (await _client.GetStreamsByIdsAsync([main.Id, sub.Id, Guid.NewGuid()])).Data!;
        Assert.Equal(new[] { "Lobby low", "Lobby main" }, byIds.Select(s => s.Name).OrderBy(n => n));

        await _client.DeleteMediaStreamAsync(sub.Id);
        var page = (await _client.GetWithOrderFilterPagination3Async(null, null, null, null, null, null, null, null)).Data!;
        Assert.Equal(main.Id, Assert.Single(page.Items!).Id);
    }

    [Fact]
    public async Task Archives_are_created_paged_given_a_status_summarised_and_deleted()
    {
        // Archives do not need the stream, but the summary below answers only for a stream that
        // exists.
        var stream = await _client.CreateStreamAsync(new StreamCreateRequest { CameraId = Guid.NewGuid(), Name = "Yard", StreamUrl = "rtsp://yard" });
        var start = new DateTimeOffset(2026, 1, 1, 10, 0, 0, TimeSpan.FromHours(3));
        var first = (await _client.CreateVideoArchiveAsync(new ArchiveMetadataCreateRequest { ArchiveId = Guid.NewGuid(), StreamId = stream.Id, Start = start, End = start.AddHours(1), Url = "http://archive/1" })).Data!;
        // The first starts at 10:00+03:00 (07:00 UTC); the second starts an hour later but is sent
        // in UTC, 08:00. As text its 08 would sort before the first's 10; the service compares
        // start values as instants, giving the order asserted below.
        var second = (await _client.CreateVideoArchiveAsync(new ArchiveMetadataCreateRequest { ArchiveId = Guid.NewGuid(), StreamId = stream.Id, Start = start.AddHours(1).ToUniversalTime(), End = start.AddHours(2), Url = "http://archive/2" })).Data!;
        Assert.Equal((VideoArchiveStatus.Active, "http://archive/1"), (first.Status, first.Url));
        var byStart = (await _client.GetWithOrderFilterPagination4Async(null, null, null, "start", null, null, null, null)).Data!;
        Assert.Equal(new[] { first.ArchiveId, second.ArchiveId }, byStart.Items!.Select(i => i.ArchiveId));

        await _client.UpdateVideoArchiveStatusAsync(second.ArchiveId, VideoArchiveStatus.Blocked);
        Assert.Equal(VideoArchiveStatus.Blocked, (await _client.GetVideoArchiveByIdAsync(second.ArchiveId)).Data!.Status);

        // Two segments; FirstRecordAt is the earliest start, start itself, and LastRecordAt the
        // latest end, start + 2 h, both in Unix milliseconds.
        var summary = (await _client.GetArchiveSummaryAsync(stream.Id)).Data!;
        Assert.Equal((stream.Id, 2, start.ToUnixTimeMilliseconds(), start.AddHours(2).ToUnixTimeMilliseconds()), (summary.StreamId, summary.TotalSegments, summary.FirstRecordAt, summary.LastRecordAt));

        await _client.DeleteVideoArchiveAsync(first.ArchiveId);
        var page = (await _client.GetWithOrderFilterPagination4Async(1, 5, null, null, null, null, null, null)).Data!;
        Assert.Equal(second.ArchiveId, Assert.Single(page.Items!).ArchiveId);
    }

    [Fact]
    public async Task Video_servers_are_paged_updated_and_deleted()
    {
        var one = (await _client.CreateStreamerAsync(new VideoServerCreateRequest { Name = "Alpha", UrlAddress = "http://alpha" })).Data!;
        var two = (await _client.CreateStreamerAsync(new VideoServerCreateRequest { Name = "Beta", UrlAddress = "http://beta" })).Data!;

        // The service answers this update with an empty 200, so the change is read back
        // separately; UrlAddress was not sent and stays.
        await _client.UpdateStreamerAsync(one.Id, new VideoServerUpdateRequest { Name = "Gamma", RtspPort = 554, IsArchiveEnabled = true });
        var updated = (await _client.GetStreamerByIdAsync(one.Id)).Data!;
        Assert.Equal(("Gamma", "http://alpha", 554, true), (updated.Name, updated.UrlAddress, updated.RtspPort, updated.IsArchiveEnabled));

        var page = (await _client.GetWithOrderFilterPagination5Async(1, 10, null, "name,desc", null, null, null, null)).Data!;
        Assert.Equal(new[] { "Gamma", "Beta" }, page.Items!.Select(i => i.Name));
        await _client.DeleteStreamerAsync(two.Id);
        Assert.Equal(one.Id, Assert.Single((await _client.GetWithOrderFilterPagination5Async(null, null, null, null, null, null, null, null)).Data!.Items!).Id);
    }

    [Fact]
    public async Task Test_log_is_answered()
    {
        await _client.TestLogAsync();
    }

    [Fact]
    public async Task A_get_of_an_unknown_id_throws_with_the_status_code()
    {
        // An unknown id gets a 404, which the client raises as ApiException carrying that status.
        var error = await Assert.ThrowsAsync<ApiException>(() => _client.GetCameraByIdAsync(Guid.NewGuid()));
        Assert.Equal(404, error.StatusCode);
    }
}
