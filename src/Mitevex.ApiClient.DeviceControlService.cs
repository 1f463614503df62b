/*
 * Defines the JSON shapes of request bodies and responses for archive metadata, archive summaries,
 * camera blocking, camera layouts, layout sharing, icons, ONVIF credentials and presets. Each
 * class is a mutable bag of properties whose JSON key is fixed by JsonPropertyName, so renaming a
 * C# property leaves the wire format alone, while editing an attribute string changes it. Layout
 * requests hold cells that carry only a camera id, and the layout response expands each cell with
 * a name and its streams. Every class is partial, so other files can add members without touching
 * these declarations.
 */
namespace Mitevex.ApiClient.DeviceControlService
{
    using System = global::System;

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class ArchiveMetadataCreateRequest
    {
        /// <summary>
        /// Guid values are written as JSON strings in the hyphenated form. When the key is missing
        /// on read, the property keeps Guid.Empty.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("archiveId")]
        public global::System.Guid ArchiveId { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("streamId")]
        public global::System.Guid StreamId { get; set; }

        /// <summary>
        /// Start and End are both non-nullable offsets. This class enforces no ordering between
        /// them.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("start")]
        public global::System.DateTimeOffset Start { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("end")]
        public global::System.DateTimeOffset End { get; set; }

        /// <summary>
        /// Url is a plain string rather than a Uri, so its text is passed through without being
        /// parsed.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("url")]
        public string Url { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class ArchiveSummaryResponse
    {
        [global::System.Text.Json.Serialization.JsonPropertyName("streamId")]
        public global::System.Guid StreamId { get; set; }

        /// <summary>
        /// A missing key reads as 0, which looks the same as a summary with no segments.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("totalSegments")]
        public int TotalSegments { get; set; }

        /// <summary>
        /// FirstRecordAt and LastRecordAt are longs rather than DateTimeOffset, so they travel as
        /// JSON numbers. Turning them into times depends on a unit and epoch that this class does
        /// not define.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("firstRecordAt")]
        public long FirstRecordAt { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("lastRecordAt")]
        public long LastRecordAt { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraBlockRequest
    {
        /// <summary>
        /// BlockedSeconds has no bounds here, so zero or negative values are serialized exactly as
        /// set.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("blockedSeconds")]
        public int BlockedSeconds { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraLayoutCellRequest
    {
        /// <summary>
        /// A request cell names only the camera. The response cell adds the camera name and its
        /// streams.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("cameraId")]
        public global::System.Guid CameraId { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraLayoutCellResponse
    {
        [global::System.Text.Json.Serialization.JsonPropertyName("cameraId")]
        public global::System.Guid CameraId { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("cameraName")]
        public string CameraName { get; set; }

        /// <summary>
        /// There is no initializer, so a missing key leaves this property null rather than an empty
        /// collection.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("availableStreams")]
        public global::System.Collections.Generic.ICollection<CameraLayoutStreamResponse> AvailableStreams { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraLayoutCreateRequest
    {
        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// GridConfiguration is an opaque string whose format is not defined here. The same field
        /// appears in the create, update and response shapes.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("gridConfiguration")]
        public string GridConfiguration { get; set; }

        /// <summary>
        /// These cells reuse CameraLayoutCellRequest, the same element type that the update request
        /// uses.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("cells")]
        public global::System.Collections.Generic.ICollection<CameraLayoutCellRequest> Cells { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraLayoutResponse
    {
        [global::System.Text.Json.Serialization.JsonPropertyName("id")]
        public global::System.Guid Id { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("ownerId")]
        public global::System.Guid OwnerId { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("gridConfiguration")]
        public string GridConfiguration { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("cells")]
        public global::System.Collections.Generic.ICollection<CameraLayoutCellResponse> Cells { get; set; }

        /// <summary>
        /// A missing key reads as false.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("isFavourite")]
        public bool IsFavourite { get; set; }

        /// <summary>
        /// JsonStringEnumConverter writes the enum member's name as a JSON string and reads it back
        /// by name. Renaming a member of CameraLayoutSharePermission therefore changes the wire
        /// value.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("permission")]
        [global::System.Text.Json.Serialization.JsonConverter(typeof(global::System.Text.Json.Serialization.JsonStringEnumConverter))]
        public CameraLayoutSharePermission Permission { get; set; }

        /// <summary>
        /// CreatedAt is non-nullable, so a missing key leaves its default value in place.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("createdAt")]
        public global::System.DateTimeOffset CreatedAt { get; set; }

        /// <summary>
        /// UpdatedAt is the only nullable timestamp in these shapes, so a JSON null or a missing
        /// key reads as null.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("updatedAt")]
        public global::System.DateTimeOffset? UpdatedAt { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraLayoutShareCreateRequest
    {
        /// <summary>
        /// UserIds is sent as given, and this class does not remove duplicate ids.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("userIds")]
        public global::System.Collections.Generic.ICollection<global::System.Guid> UserIds { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class CameraLayoutUpdateRequest
    {
        /// <summary>
        /// The update request carries the same three fields as the create request.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("gridConfiguration")]
        public string GridConfiguration { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("cells")]
        public global::System.Collections.Generic.ICollection<CameraLayoutCellRequest> Cells { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class Icon
    {
        [global::System.Text.Json.Serialization.JsonPropertyName("iconClass")]
        public string IconClass { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("color")]
        public string Color { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class OnvifSettings
    {
        /// <summary>
        /// The ONVIF user name and password are serialized as two ordinary string properties.
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("onvifUser")]
        public string OnvifUser { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("onvifPassword")]
        public string OnvifPassword { get; set; }
    }

    [global::System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
    public partial class PresetCreateRequest
    {
        [global::System.Text.Json.Serialization.JsonPropertyName("cameraId")]
        public global::System.Guid CameraId { get; set; }

        [global::System.Text.Json.Serialization.JsonPropertyName("name")]
        public string Name { get; set; }

        /// <summary>
        /// PtzCoordinates is serialized as a nested JSON object under the key "ptzCoordinates".
        /// </summary>
        [global::System.Text.Json.Serialization.JsonPropertyName("ptzCoordinates")]
        public PtzCoordinates PtzCoordinates { get; set; }
    }
}
