// Creates a video server, a camera and a stream through the client, then lists the cameras.
// Usage: dotnet run --project examples/DeviceControlExample [service address, default http://localhost:5000]
using System;
using Microsoft.Extensions.DependencyInjection;
using Mitevex.ApiClient.DeviceControlService;
using Mitevex.ApiClient.DeviceControlService.Extensions;
using Mitevex.ApiClient.DeviceControlService.Services;

// The first command-line argument, when given, is the service address; otherwise the local
// default.
var address = args.Length > 0 ? args[0] : "http://localhost:5000";

// The factory is registered with null options and the address is given to CreateClient below
// instead; the usings dispose scope and provider at exit.
using var services = new ServiceCollection().AddDeviceControlServiceClientFactory(null).BuildServiceProvider();
using var scope = services.CreateScope();
var client = scope.ServiceProvider.GetRequiredService<IDeviceControlServiceClientFactory>().CreateClient(address);

try
{
    // The ! only quiets the nullable check: an answer without data fails with a null reference on
    // the next line.
    var server = (await client.CreateStreamerAsync(new VideoServerCreateRequest { Name = "Media server", UrlAddress = "http://media.example" })).Data!;
    Console.WriteLine($"Video server {server.Id}: {server.Name} at {server.UrlAddress}");

    var camera = (await client.CreateCameraAsync(new CameraCreateRequest { Name = "Entrance" })).Data!;
    Console.WriteLine($"Camera {camera.Id}: {camera.Name}");

    // CreateStreamAsync returns the stream itself, not an envelope, so there is no Data to unwrap;
    // the ids from the two answers above tie it to the camera and server.
    var stream = await client.CreateStreamAsync(new StreamCreateRequest { CameraId = camera.Id, VideoServerId = server.Id, Name = "Entrance main", StreamType = StreamType.Main, StreamUrl = "rtsp://camera.example/main" });
    Console.WriteLine($"Stream {stream.Id}: {stream.Name} of {stream.CameraName} on {stream.VideoServerName}");

    var cameras = (await client.GetWithOrderFilterPaginationAsync(1, 20, null, "name", null, null, null, null)).Data!;
    Console.WriteLine($"Cameras ({cameras.TotalCount}):");
    foreach (var item in cameras.Items!)
        Console.WriteLine($"  {item.Id}: {item.Name}");
}
catch (ApiException e)
{
    // Exit code 1 marks a failed request; 0 at the end marks success.
    Console.Error.WriteLine($"Request failed with status {e.StatusCode}. {e.Response}");
    return 1;
}

return 0;
