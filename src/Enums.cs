using System.Runtime.Serialization;
using System.Text.Json.Serialization;

namespace Mitevex.ApiClient.DeviceControlService;

[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
public enum CameraLayoutSharePermission
{
    [EnumMember(Value = @"Read")]
    Read = 0,
    [EnumMember(Value = @"Owner")]
    Owner = 1,
}
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
public enum CameraLayoutCategory
{
    [EnumMember(Value = @"All")]
    All = 0,
    [EnumMember(Value = @"My")]
    My = 1,
    [EnumMember(Value = @"SharedWithMe")]
    SharedWithMe = 2,
}
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
public enum SensorType
{
    [EnumMember(Value = @"None")]
    None = 0,
    [EnumMember(Value = @"Motion")]
    Motion = 1,
    [EnumMember(Value = @"Door")]
    Door = 2,
    [EnumMember(Value = @"Fire")]
    Fire = 3,
    [EnumMember(Value = @"Gas")]
    Gas = 4,
}
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
public enum SupportedActions
{
    [EnumMember(Value = @"ContinuousMove")]
    ContinuousMove = 0,
    [EnumMember(Value = @"AbsoluteMove")]
    AbsoluteMove = 1,
}
[System.CodeDom.Compiler.GeneratedCode("NJsonSchema", "14.5.0.0 (NJsonSchema v11.4.0.0 (Newtonsoft.Json v13.0.0.0))")]
public enum StreamType
{
    [EnumMember(Value = @"Main")]
    Main = 0,
    [EnumMember(Value = @"Sub")]
    Sub = 1,
}
public enum VideoArchiveStatus
{
    [EnumMember(Value = @"Active")]
    Active = 0,
    [EnumMember(Value = @"Blocked")]
    Blocked = 1,
}
