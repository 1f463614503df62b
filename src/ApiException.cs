using System;

namespace Mitevex.ApiClient.DeviceControlService;

/// <summary>
/// Thrown when the device-control service answers with a status outside 2xx.
/// </summary>
public partial class ApiException : Exception
{
    public int StatusCode { get; }

    /// <summary>
    /// The body of the answer, as text.
    /// </summary>
    public string? Response { get; }

    public ApiException(string message, int statusCode, string? response)
        : base(message)
    {
        StatusCode = statusCode;
        Response = response;
    }
}
