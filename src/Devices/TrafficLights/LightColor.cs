namespace Devices.TrafficLights;

/// <summary>
/// 红绿灯颜色
/// </summary>
public enum LightColor
{
    None,
    Red,
    Green,
    All
}
